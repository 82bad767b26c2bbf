/*
 * Web control that only carries settings: a Text string and an array of ValidaterTextBox rules,
 * both stored as plain properties. It overrides no rendering, so its output comes from the
 * WebControl defaults.
 */
using System.ComponentModel; 
using System.Web; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
namespace FireControl
{
	/// <summary> 
	/// Validaters 控件
	/// </summary> 
	[
	DefaultProperty("Text"), 
	ToolboxData("<{0}:Validaters runat=server></{0}:Validaters>")
	] 
	public class Validaters : System.Web.UI.WebControls.WebControl{
				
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
		
				
		public ValidaterTextBox [] ValidaterTextBoxs 
		{ 
			get 
			{ 
				return _ValidaterTextBoxs; 
			} 
			set 
			{ 
				_ValidaterTextBoxs = value; 
			} 
		} 
		
		private string text;
		private ValidaterTextBox [] _ValidaterTextBoxs;
		
	} 

}
