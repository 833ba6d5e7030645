/*
 * Declares an empty page base class that adds nothing to System.Web.UI.Page.
 */
namespace FT
{
	public class BasePageUI : System.Web.UI.Page
	{
	}
}
