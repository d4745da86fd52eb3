CREATE TABLE IF NOT EXISTS users (
  user_name VARCHAR(100) NOT NULL PRIMARY KEY,
  password_hash VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS student_details (
  student_id INT AUTO_INCREMENT PRIMARY KEY,
  student_name VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS student_monthly_fees (
  id INT AUTO_INCREMENT PRIMARY KEY,
  student_id INT NOT NULL,
  fees_paid_date DATE NOT NULL,
  fees_month VARCHAR(20) NOT NULL,
  fees_year INT NOT NULL,
  monthly_fees DECIMAL(10,2) NOT NULL,
  special_contribution DECIMAL(10,2) NOT NULL,
  FOREIGN KEY (student_id) REFERENCES student_details (student_id)
);
