/*
 * Builds one client-side JavaScript function, ValidaterAll, from the vTextBoxs array and registers
 * it along with a script tag for js/validater.js. Each entry becomes an object holding an element
 * id, a message and a check type, and the function checks them in array order.
 */
using System;

namespace FireControl {
public class BasePage : System.Web.UI.Page
{
	private ValidaterTextBox[] _vTextBoxs;
	public BasePage()
	{
	}

	public ValidaterTextBox[] vTextBoxs{
		get {
			return _vTextBoxs;
		}
		set{
			_vTextBoxs=value;
		}
	}
	
	/// <summary>
	/// Throws when js/validater.js is absent under the page folder; the emitted tag loads that
	/// same js/validater.js. Both blocks are registered by key, so a second call in the
	/// same request adds nothing. vTextBoxs must be set first: a null array throws in the foreach.
	/// </summary>
	protected void Validater(){
		
		if (!System.IO.File.Exists(this.Server.MapPath("js/validater.js"))){
			throw new Exception("验证控件脚本未找到");
		}
		string outStr="<script language=\"javascript\" src=\"js/validater.js\"></script>";
		System.Text.StringBuilder sb=new System.Text.StringBuilder();

		sb.Append("<script>\n");
		sb.Append("function ValidaterAll(){\n");
		sb.Append("		var errMsg='';\n");
		sb.Append("		var result=false;\n");
		sb.Append("		var objary=new Array();\n");
		// Each entry adds one object to the generated array, and the generated loop looks it up
		// with document.getElementById, so Name has to equal the rendered id of the input.
		foreach (ValidaterTextBox vTextBox in vTextBoxs){
			sb.Append("		var objElement=new Object();\n");
			sb.Append("		objElement.id='" + vTextBox.Name + "';\n");
			sb.Append("		objElement.errMsg='" + vTextBox.ErrMsg + "';\n");
			sb.Append("		objElement.type='" + vTextBox.Type.ToString() + "';\n");
			sb.Append("		objary.push(objElement);\n");
		}

		sb.Append("		for(var i=0;i<objary.length;i++){\n");
		sb.Append("			var obj=document.getElementById(objary[i].id);\n");
		// Only the type strings 'Num' and 'NotNull' are checked; any other type text falls to
		// default and passes. CheckNumber and CheckEmpty are not defined in this block and must be
		// defined by another script on the page.
		sb.Append("			switch(objary[i].type){\n");
		sb.Append("				case 'Num':\n");
		sb.Append("					if(!CheckNumber(obj.value)){\n");
		sb.Append("						errMsg+=objary[i].errMsg+'\\n';\n");
		sb.Append("						result=false;\n");
		sb.Append("					}\n");
		sb.Append("					break;\n");
		sb.Append("				case 'NotNull':\n");
		sb.Append("					if(CheckEmpty(obj.value)){\n");
		sb.Append("						errMsg+=objary[i].errMsg+'\\n';\n");
		sb.Append("						result=false;\n");
		sb.Append("					}\n");
		sb.Append("					break;\n");
		sb.Append("				default:\n");
		sb.Append("					break;\n");
		sb.Append("			}\n");
		sb.Append("		}\n");
		// The result depends on errMsg alone. With two failing boxes the user sees one alert
		// ('Error:', a blank line, then each message on its own line) and false is returned.
		sb.Append("		if(errMsg==''){\n");
		sb.Append("			result=true;\n");
		sb.Append("		}\n");
		sb.Append("		else{\n");
		sb.Append("			errMsg='Error:\\n\\n'+errMsg;\n");
		sb.Append("			alert(errMsg);\n");
		sb.Append("		}\n");
		sb.Append("		return result;\n");
		sb.Append("}\n");
		sb.Append("</script>\n");

		this.Page.RegisterClientScriptBlock("validaterCallFun",outStr);
		this.Page.RegisterClientScriptBlock("validater",sb.ToString());
	}
}
}
