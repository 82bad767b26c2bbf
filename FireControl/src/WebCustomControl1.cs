/*
 * Web control that writes its Text property into the page exactly as given. Render is overridden,
 * so no surrounding tag or style attributes from WebControl are emitted.
 */
using System.ComponentModel; 
using System.Web; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
namespace FireControl{ 
	[
	DefaultProperty("Text"), 
	ToolboxData("<{0}:WebCustomControl1 runat=server></{0}:WebCustomControl1>")
	] 
	public class WebCustomControl1 : System.Web.UI.WebControls.WebControl{ 
		[
		Bindable(true), 
		Category("Appearance"), 
		DefaultValue("")
		] 
		public string Text 
		{ 
			get 
			{ 
				return text; 
			} 
			set 
			{ 
				text = value; 
			} 
		} 
		protected override void Render(HtmlTextWriter output) 
		{
			output.Write(Text); 
		} 
		private string text; 
	} 
}
