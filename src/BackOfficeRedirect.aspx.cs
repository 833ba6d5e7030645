/*
 * Sends a signed-in user on to a back-office site, but only when the key in the query string
 * matches the session id stored for that user and group. Page_Load reads the query values, builds
 * the target URL with an encoded user id, and then picks one of three outcomes: a server-side
 * redirect, a script that opens a new window, or an error alert. Encrypt and ToHexadecimal turn
 * the user id into the srvClCd parameter, and any exception is logged, not shown.
 */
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
			string UserId = string.Empty;
			string GroupId = string.Empty;
			string Product = string.Empty;
            string SessionKey = string.Empty;
            // Only the value "2" picks the second back-office URL. Any other value, or a missing
            // Link parameter, keeps the first one.
            string loadBalanceFlag = "1";
			string RedirectURL = string.Empty;

			if (Request.QueryString["UserId"] != null)
			{
				UserId = Request.QueryString["UserId"];
			}

			if (Request.QueryString["GroupID"] != null)
			{
				 GroupId= Request.QueryString["GroupID"];
			}
			if (Request.QueryString["Product"] != null)
			{
				Product = Request.QueryString["Product"].Trim();
			}
			
			if (Request.QueryString["Key"] != null)
			{
				SessionKey = Request.QueryString["Key"];
			}
			if (Request.QueryString["Link"] != null)
			{
				loadBalanceFlag = Request.QueryString["Link"];
			}
			// SessionID is read only when Key is absent or empty.
			if (SessionKey == "" && Request.QueryString["SessionID"] != null)
			{
				SessionKey = Request.QueryString["SessionID"];
			}           

            // This stored id is the value that every branch below compares SessionKey against.
            string StoredSessionId = CommonMethods.GetSessionId(UserId, GroupId, 0);

            string EncryptedUserId = Encrypt(UserId);         

            if (loadBalanceFlag != "2")
            {
                RedirectURL = ConfigManager.MELMENIX_BACKOFFICE_URL + "?srvClCd=" + EncryptedUserId + "&" + ConfigManager.BACKOFFICE_URL_CONSTANT;
            }
            else
            {
                RedirectURL = ConfigManager.MELMENIX_BACKOFFICE2_URL + "?srvClCd=" + EncryptedUserId + "&" + ConfigManager.BACKOFFICE2_URL_CONSTANT;
            }
			
            // Uppercasing after the earlier Trim makes the match ignore case and outer spaces, so
            // "netnet " becomes "NETNET".
            Product=Product.ToUpper();
            // The listed products navigate in the same window. Any other product with a matching
            // key gets a new window opened by a startup script.
            if ((Product == "NETNET" || Product == "NETNETSL" || Product == "NET.NET HT" || Product == "NET.NET HT TAB" || Product == "NET.NET HT MOBILE") && SessionKey == StoredSessionId)
            {

                Response.Redirect(RedirectURL);

            }
            else if (SessionKey == StoredSessionId)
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
			LogWriter.WriteLog("BackOfficeRedirect.aspx", "Load", ex.Message);
		}
	}

	private string Encrypt(string strUserId)
	{

		string EncryptedValue = string.Empty;
        
		// Each character becomes its ASCII byte, XORed with 111, written as hex. For example, 'A'
		// is 65, 65 ^ 111 = 46, which gives "2E".
		for (int intcount = 0; intcount < strUserId.Length; intcount++)
		{
			byte[] CharBytes = System.Text.Encoding.ASCII.GetBytes(strUserId.Substring(intcount, 1));
			sbyte XorKey = 111;
			int EncodedValue = CharBytes[0] ^ XorKey;
			EncryptedValue += ToHexadecimal(EncodedValue);
		}
		return EncryptedValue;
	}

	private string ToHexadecimal(int n)
	{
		string HexNumber = string.Empty;
		// Zero yields an empty string, so a character whose byte equals the key adds nothing.
		if (n == 0)
		{
			return "";
		}
		// The quotient is written in decimal. ASCII bytes XOR 111 stay below 128, so the quotient
		// is a single digit: 5 gives "05", and 46 gives "2E".
		int remainder = n % 16;

		n = n / 16;
		switch (remainder)
		{
			case 10:
				HexNumber = n + "A";
				break;
			case 11:
				HexNumber = n + "B";
				break;
			case 12:
				HexNumber = n + "C";
				break;
			case 13:
				HexNumber = n + "D";
				break;
			case 14:
				HexNumber = n + "E";
				break;
			case 15:
				HexNumber = n + "F";
				break;
			default:
				HexNumber = n + "" + remainder;
				break;
		}
		return HexNumber;
	}
}
