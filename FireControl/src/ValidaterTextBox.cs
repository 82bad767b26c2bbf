/*
 * Holds one validation rule for a text input: the expected kind of value (string, float or
 * integer), a length, a name and an error message. The constructor sets only the kind and the
 * length.
 */
using System;

namespace FireControl
{
	public enum ValidaterType 
	{
		String=0,
		Float=1,
		Int=2
	}
	public class ValidaterTextBox
	{
		public ValidaterTextBox(ValidaterType type,int length)
		{
			this.Type=type;
			this.Length=length;
		}
		public ValidaterType Type
		{
			get { return _Type;}
			set { _Type=value; }
		}
		public int Length
		{
			get { return _length;}
			set { _length=value;}
		}
		public string Name
		{
			get { return _name;}
			set { _name=value;}
		}
		public string ErrMsg
		{
			get { return _errMsg;}
			set { _errMsg=value;}
		}
		ValidaterType _Type;
		int _length;
		string _name;
		string _errMsg;
		
	}
}
