/*
 * Describes one display template: TemplateName, TemplateViewName, a description, a TemplatePic
 * string and an InUse flag. InUse is a plain bool on each instance. Setting it true on one
 * template does not clear it on any other.
 */
using System;

namespace ObraLio.DataEntity
{
    public class SystemTemplate : BaseEntity
	{
		private String m_TemplateName;
		private String m_TemplateViewName;
		private String m_TemplateDescription;
		private String m_TemplatePic;
		/// <summary>
		/// InUse defaults to false until assigned.
		/// </summary>
		private bool m_InUse;
		public SystemTemplate()
		{
			InitMetaData();
		}

		public	String TemplateName
		{ 
			get{ return m_TemplateName;} 
			set{ m_TemplateName = value;} 
		}
		public	String TemplateViewName
		{ 
			get{ return m_TemplateViewName;} 
			set{ m_TemplateViewName = value;} 
		}
		public	String TemplateDescription
		{ 
			get{ return m_TemplateDescription;} 
			set{ m_TemplateDescription = value;} 
		}
		public	String TemplatePic
		{ 
			get{ return m_TemplatePic;} 
			set{ m_TemplatePic = value;} 
		}
		public	bool InUse
		{ 
			get{ return m_InUse;} 
			set{ m_InUse = value;} 
		}
	}
}
