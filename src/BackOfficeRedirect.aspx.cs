using System;
using System.Data;
using FT;
using System.Text;
using FT.iNetNet;
using FT.GenericBL;

public partial class BackOfficeRedirect : FT.BasePageUI
{
	protected System.Web.UI.HtmlControls.HtmlForm form1;

	#region Properties


	protected new System.Web.Profile.DefaultProfile Profile
	{
		get
		{
			return ((System.Web.Profile.DefaultProfile)(Context.Profile));
		}
	}


	protected new ASP.global_asax ApplicationInstance
	{
		get
		{
			return ((ASP.global_asax)(Context.ApplicationInstance));
		}
	}

	#endregion

	protected void Page_Load(object sender, EventArgs e)
	{
		try
		{
			string UserName = string.Empty;
			string userId = string.Empty;
			string OperatingSystem = string.Empty;
            string user_input = string.Empty;
            string loadBalanceFlag = "1";
			string RedirectURL = string.Empty;

			if (Request.QueryString["UserId"] != null)
			{
				UserName = Request.QueryString["UserId"].ToString();
			}

			if (Request.QueryString["GroupID"] != null)
			{
				 userId= Request.QueryString["GroupID"].ToString();
			}
			if (Request.QueryString["Product"] != null)
			{
				OperatingSystem = Request.QueryString["Product"].ToString().Trim();
			}
			
			if (Request.QueryString["Key"] != null)
			{
				user_input = Request.QueryString["Key"].ToString();
			}
			if (Request.QueryString["Link"] != null)
			{
				loadBalanceFlag = Request.QueryString["Link"].ToString();
			}
			if (user_input == "" && Request.QueryString["SessionID"] != null)
			{
				user_input = Request.QueryString["SessionID"].ToString();
			}           

            string CALLER_SESSION_ID = CommonMethods.GetSessionId(UserName, userId, 0);

            string UserIdEncry = Encrypt(UserName);         

            if (loadBalanceFlag != "2")
            {
                RedirectURL = ConfigManager.MELMENIX_BACKOFFICE_URL + "?srvClCd=" + UserIdEncry + "&" + ConfigManager.BACKOFFICE_URL_CONSTANT;
            }
            else if (loadBalanceFlag == "2")
            {
                RedirectURL = ConfigManager.MELMENIX_BACKOFFICE2_URL + "?srvClCd=" + UserIdEncry + "&" + ConfigManager.BACKOFFICE2_URL_CONSTANT;
            }
			
            OperatingSystem=OperatingSystem.ToUpper();
            if ((OperatingSystem == "NETNET" || OperatingSystem == "NETNETSL" || OperatingSystem == "NET.NET HT" || OperatingSystem == "NET.NET HT TAB" || OperatingSystem == "NET.NET HT MOBILE") && user_input == CALLER_SESSION_ID)
            {

                Response.Redirect(RedirectURL);

            }
            else if (user_input == CALLER_SESSION_ID)
            {                
                ClientScript.RegisterStartupScript(GetType(), "OpenBackOffice", "<script>javascript:window.open('" + RedirectURL + "');</script>");
            }
            else
            {
                ClientScript.RegisterStartupScript(GetType(), "OpenBackOfficeError", "<script>javascript:alert('Key passed is incorrect or blank');</script>");
            }
		}
		catch (Exception ex)
		{
			LogWriter.WriteLog("BackOfficeRedirect.aspx", "Load", ex.Message.ToString());
		}
	}

	private string Encrypt(string strUserId)
	{

		string EncryptedValue = string.Empty;
        
		for (int intcount = 0; intcount < strUserId.Length; intcount++)
		{
			byte[] MyChar = System.Text.Encoding.ASCII.GetBytes(strUserId.Substring(intcount, 1));
			sbyte MyChar1 = (sbyte)MyChar[0];
			sbyte HexValue = 111;
			int asciiVal = MyChar1 ^ HexValue;
			EncryptedValue += ToHexadecimal(asciiVal);
		}
		return EncryptedValue;
	}

	private string ToHexadecimal(int n)
	{
		string HexNaumber = string.Empty;
		if (n == 0)
		{
			return "";
		}
		int remainder = n % 16;

		n = n / 16;
		ToHexadecimal(n);
		switch (remainder)
		{
			case 10:
				HexNaumber = n + "A";
				break;
			case 11:
				HexNaumber = n + "B";
				break;
			case 12:
				HexNaumber = n + "C";
				break;
			case 13:
				HexNaumber = n + "D";
				break;
			case 14:
				HexNaumber = n + "E";
				break;
			case 15:
				HexNaumber = n + "F";
				break;
			default:
				HexNaumber = n + "" + remainder;
				break;
		}
		return HexNaumber;
	}
}
