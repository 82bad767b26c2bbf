// Stand-in for the outside control ActionlessForm.Form, which no registry serves here: a server
// form that posts back to the address the browser shows (no action attribute).
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace ActionlessForm
{
	public class Form : HtmlForm
	{
		protected override void RenderAttributes(HtmlTextWriter writer)
		{
			writer.WriteAttribute("name", Name);
			writer.WriteAttribute("method", Method);
			writer.WriteAttribute("id", ClientID);
		}
	}
}
