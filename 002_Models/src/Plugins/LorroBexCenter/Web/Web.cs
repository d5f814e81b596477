// The files that use the web layer import Plugins.LorroBexCenter.Web beside Plugins.GameCenter.Web;
// the classes themselves (WwwRequest, WebRequestData, WebRequestManager) are in Plugins.GameCenter.Web.
namespace Plugins.LorroBexCenter.Web
{
}
