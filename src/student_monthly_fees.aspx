<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="student_monthly_fees.aspx.cs" Inherits="dorronia.student_monthly_fees" EnableSessionState="True" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
     <!-- basic -->
      <meta charset="utf-8">
      <meta http-equiv="X-UA-Compatible" content="IE=edge">
      <!-- mobile metas -->
      <meta name="viewport" content="width=device-width, initial-scale=1">
      <meta name="viewport" content="initial-scale=1, maximum-scale=1">
      <!-- site metas -->
      <title>Dorronia Welfare Society</title>
      <meta name="keywords" content="">
      <meta name="description" content="">
      <meta name="author" content="">
      <!-- bootstrap css -->
      <link rel="stylesheet" href="../css/bootstrap.min.css">
      <!-- style css -->
      <link rel="stylesheet" href="../css/style.css">
      <!-- Responsive-->
      <link rel="stylesheet" href="../css/responsive.css">
      <!-- fevicon -->
      <link rel="icon" href="../images/fevicon.png" type="image/gif" />
      <!-- Scrollbar Custom CSS -->
      <link rel="stylesheet" href="../css/jquery.mCustomScrollbar.min.css">
      <!-- Tweaks for older IEs-->
      <link rel="stylesheet" href="https://netdna.bootstrapcdn.com/font-awesome/4.0.3/css/font-awesome.css">
      <link rel="stylesheet" href="https://cdnjs.cloudflare.com/ajax/libs/fancybox/2.1.5/jquery.fancybox.min.css" media="screen">
      <script type="text/javascript">
          function busyFunc() {
              document.body.style.cursor = 'wait';
              return true;
          }
          function Confirm() {
              var answer = confirm('Do you want to save the monthly fees?');
              if (!answer)
                  document.body.style.cursor = 'default';
              return answer;
          }
      </script>
      
</head>
<body class="main-layout inner_header service_page">
    <div class="loader_bg">
         
      <!-- end loader -->
      <!-- header -->
      <header>
         <!-- header inner -->
         <div class="header">
            <div class="container">
               <div class="row">
                  <div class="col-xl-3 col-lg-3 col-md-3 col-sm-3 col logo_section">
                     <div class="full">
                        <div class="center-desk">
                           <div class="logo">
                              <a href="index.html"><img src="../images/logo.png" alt="#" /></a>
                           </div>
                        </div>
                     </div>
                  </div>
                  <div class="col-xl-9 col-lg-9 col-md-9 col-sm-9">
                     <nav class="navigation navbar navbar-expand-md navbar-dark ">
                        <button class="navbar-toggler" type="button" data-toggle="collapse" data-target="#navbarsExample04" aria-controls="navbarsExample04" aria-expanded="false" aria-label="Toggle navigation">
                        <span class="navbar-toggler-icon"></span>
                        </button>
                        <div class="collapse navbar-collapse" id="navbarsExample04">
                           <ul class="navbar-nav mr-auto">
                              <li class="nav-item ">
                                 <a class="nav-link" href="../index.html">Home</a>
                              </li>
                              <li class="nav-item">
                                 <a class="nav-link" href="../about.html">About</a>
                              </li>
                               <li class="nav-item">
                                 <a class="nav-link" href="../contact.html">Contact Us</a>
                              </li>
                              <li class="nav-item">
                                 <a class="nav-link" href="../gallery.html">Gallery</a>
                               <li class="nav-item">
                                 <a class="nav-link" href="../staff_details.aspx">Teacher/Staff Details</a>
                                 <a class="nav-link" href="../staff_details.aspx">Edit Teacher/Staff Details</a>
                              </li>
                                <li class="nav-item">
                                 <a class="nav-link active" href="../student_details.aspx">Student Details</a>
                                 <a class="nav-link" href="../student_details.aspx">Edit Student Details</a>
                              </li>
                             
                                <li class="nav-item">
                                 <a class="nav-link" href="../remuneration_details.aspx">Remuneration</a>
                              </li>
                               <li class="nav-item active">
                                 <a class="nav-link" href="../student_monthly_fees.aspx">Monthly Fees</a>
                              </li>
                           </ul>
                        </div>
                        
                     </nav>
                  </div>
               </div>
              
            </div>
         </div>
      </header>
    
    <form id="form1" runat="server">
      
        <div style="flex-align:center; text-align:center;">
     <asp:ScriptManager ID="ScriptManager_1" runat="server">
     </asp:ScriptManager>
            
                    <table style="width: 100%;">
                            <tr>
                                <td bgcolor="#003366" align="left">
                                    <font color="white">DORRONIA >Student Monthly Fees Collection</font> 
                                    
                                    <span id="Span1" runat="server" style="color:White">&nbsp; | &nbsp;</span>
                                    
                                    <span id="Span2" runat="server" style="color:White">&nbsp;&nbsp;Logged in User: &nbsp; <asp:Label ID="lblUser" runat="server" ForeColor="White" Text=""></asp:Label></span>                                          
                                </td>
                                <td bgcolor="#003366" align="right">
                                    <asp:LinkButton 
                                            ID="linkDownload" runat="server" onclick="linkDownload_Click" 
                                            style="color:white; font-weight:bolder">Download</asp:LinkButton>
                                   <asp:LinkButton 
                                            ID="linkLogout" runat="server" 
                                            onclick="linkLogout_Click" style="color:rgb(234,209,58); font-weight:bolder">Logout</asp:LinkButton>
                                </td>                    
                            </tr>
                    </table>
                     
            <br />
            
               <asp:UpdatePanel ID="UpdatePanel4" UpdateMode="Conditional" runat="server">
                    <ContentTemplate>
                    <centre>  
                        <div style="overflow-y: scroll; overflow-x: hidden; height:300px;">
                        <table border="0" style="width: 100%;" cellspacing="9" cellpadding="8">
                            <tr>
                                <td align="center" bgcolor="#003366" colspan="4" style="height: 40px;">
                                    <font color="#fff"><b>Student Monthly Fees Collection</b></font>
                                </td>
                            </tr>
                            <tr>
                                <td align="center" colspan="4" style="height: 40px;">
                                                    
                                </td>
                            </tr>
                           
                                <tr height="60px">
                                                

                                <td style="text-align: left; width:600px;">
                                    <b>Student Name. : </b> </td><td align="left">
                                         <asp:DropDownList 
                                            ID="ddlStdNm" runat="server" 
                                            Height="30px" Width="300px" 
                                            CssClass="form-control" Font-Bold="True" Font-Size="14px">
                                        </asp:DropDownList>
                                </td>
                                                       
                                </td>
                                <td style="text-align: left;">
                                    <b>Date of Monthly Fees Paid : </b> </td><td align="left" class="style5">
                                                       
                                
                                        <asp:TextBox ID="txtmonthlyfeespaiddt" runat="server" MaxLength="10" 
                                            placeholder="dd/mm/yyyy"  AutoPostBack="True" 
                                            CssClass="form-control" 
                                            Width="140px" Height="30px"></asp:TextBox>
      
                                        </div>
                                </td>
                                                 
                            </tr>
                           
                                           
                                <td style="text-align: left;">
                                    <b>Monthly Fees Paid For the Month : </b> </td><td align="left">
                                        <asp:DropDownList 
                                            ID="ddlmonthamtpaid" runat="server" 
                                            Height="30px" Width="300px" 
                                            CssClass="form-control" Font-Bold="True" Font-Size="14px">
                                            <asp:ListItem>January</asp:ListItem>
                                            <asp:ListItem>February</asp:ListItem>
                                            <asp:ListItem>March</asp:ListItem>
                                            <asp:ListItem>April</asp:ListItem>
                                            <asp:ListItem>May</asp:ListItem>
                                            <asp:ListItem>June</asp:ListItem>
                                            <asp:ListItem>July</asp:ListItem>
                                            <asp:ListItem>August</asp:ListItem>
                                            <asp:ListItem>September</asp:ListItem>
                                            <asp:ListItem>October</asp:ListItem>
                                            <asp:ListItem>November</asp:ListItem>
                                            <asp:ListItem>December</asp:ListItem>
                                        </asp:DropDownList>
                                </td>
                                <td style="text-align: left;">
                                    <b>Monthly Fees Paid For the Year : </b> </td><td align="left">
                                        <asp:DropDownList 
                                            ID="ddlyearamtpaid" runat="server" 
                                            Height="30px" Width="300px" 
                                            CssClass="form-control" Font-Bold="True" Font-Size="14px">
                                            <asp:ListItem>2022</asp:ListItem>
                                            <asp:ListItem>2023</asp:ListItem>
                                            <asp:ListItem>2024</asp:ListItem>
                                            <asp:ListItem>2025</asp:ListItem>
                                            <asp:ListItem>2026</asp:ListItem>
                                        </asp:DropDownList>
                                </td>
                               
                             </tr>
                            <tr height="60px">
                                                

                               <td style="text-align: left; width:600px;">
                                    <b>Monthly Fees Paid : </b> </td><td align="left">
                                        <asp:TextBox ID="txtmonthlypaidamt"  runat="server" MaxLength="250" 
                                            CssClass="form-control" Width="183px" Height="30px"></asp:TextBox>
                                        <asp:CompareValidator ID="CompareValidator2" runat="server" 
                                            ControlToValidate="txtmonthlypaidamt" Display="Dynamic" 
                                            ErrorMessage="*Not a valid number." ForeColor="Red" Operator="DataTypeCheck" 
                                            Type="Double"></asp:CompareValidator>                
                                </td>
                                <td style="text-align: left; width:600px;">
                                    <b>Any special contribution made  : </b> </td><td align="left">
                                        <asp:TextBox ID="txtspecialcontripaidamt" 
                                            runat="server" MaxLength="250" CssClass="form-control" Width="183px" 
                                            Height="30px"></asp:TextBox>
                                        <asp:CompareValidator ID="CompareValidator3" runat="server" 
                                            ControlToValidate="txtspecialcontripaidamt" Display="Dynamic" 
                                            ErrorMessage="*Not a valid number." ForeColor="Red" Operator="DataTypeCheck" 
                                            Type="Double"></asp:CompareValidator>                
                                </td>
                                                 
                            </tr>
                           
                          

                        </table>
                            </div>
                        </centre>
                </ContentTemplate>
             <Triggers>
                        <asp:PostBackTrigger ControlID="btnSave" />
            </Triggers>
            </asp:UpdatePanel>
            </div>                    
            <input type="hidden" id="Hidden5" runat="server" />
            <input type="hidden" id="Hidden6" runat="server" />
            <input type="hidden" id="Hidden7" runat="server" />
            <input type="hidden" id="Hidden8" runat="server" />
                               
                            
            <div style="width: 100%; text-align: center; font-size: 10pt; margin-top: 5px; margin-bottom: 5px;">
            <center>
            <asp:Button ID="btnSave" runat="server" Text="Save" 
                OnClientClick="return (busyFunc() && Confirm());" 
                style="width: 200px; height: 40px; font-size: 14pt; position: relative;  font-weight: 600; margin-top: 10px; top: 0px; left: 0px; background-color: color.blue;" 
                CssClass="rounded-corners" OnClick="btnSave_Click" />
                                                                  
            </center>
        
        </div>
        <div>   
        <input type="hidden" id="Hidden1" runat="server" />
        <input type="hidden" id="Hidden2" runat="server" />
        <input type="hidden" id="Hidden3" runat="server" />
        <input type="hidden" id="Hidden4" runat="server" />
                              
        </div>
       
  
    </form>
</body>
</html>
