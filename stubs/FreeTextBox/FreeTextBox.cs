// Stand-in for the outside rich-text editor FreeTextBoxControls.FreeTextBox, which no registry
// serves here: a multi-line text box is enough for the site (Text and Attributes).
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
	public class FreeTextBox : TextBox
	{
		public FreeTextBox()
		{
			TextMode = TextBoxMode.MultiLine;
		}
	}
}
