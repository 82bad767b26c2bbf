/*
 * A date input control that keeps its date and its hour, minute and second in ViewState, renders a
 * text box with a calendar link, and can also render three time boxes. OnLoad registers
 * calendar.js, and OnPreRender asks the page for postback data while enabled. On the next postback
 * LoadPostData reads the fields posted under ClientID-based names and reports whether the date
 * changed, which makes the page call RaisePostDataChangedEvent and so raise DateChanged.
 * EnsureChildControls adds validators and time text boxes in a fixed order that RenderThis relies
 * on when it indexes Controls.
 */
namespace FireControl
{
	using System;
	using System.Web;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	/// <summary>
	/// 日期控件。
	/// </summary>
	[
		ParseChildren(false),
		ValidationProperty("DateText"),
		DefaultEvent("DateChanged"),
	    ToolboxData("<{0}:DateTimePicker runat=server></{0}:DateTimePicker>")
	]
	public class DateTimePicker : WebControl , IPostBackDataHandler
	{
		#region 变量字段
		/// <summary>
		/// Key for this control's entry in the Events list; it is static, so every instance uses
		/// the same key object.
		/// </summary>
		private static readonly object EventDateChangedObject = new object();
		#endregion
        
		#region 构造函数
		public DateTimePicker() {}
		#endregion

		#region 公开的属性

		/// <summary>
		/// 设置或获取日期框文本。
		/// </summary>
		[DefaultValue("")]
		[Category("Data")]
		[Description("设置或获取日期框文本。")]
		public string DateText
		{
			get
			{
				object objText = ViewState["DateText"];
				return objText == null ? string.Empty : objText.ToString();
			}

			set
			{
				// A null value throws at value.Length. Any other non-empty text goes through
				// DateTime.Parse, which throws FormatException on bad input. Only the
				// year-month-day part is stored, so any time of day in the text is dropped.
				if (value.Length == 0)
				{
					ViewState.SetItemDirty("DateText", false);
					ViewState["DateText"] = string.Empty;
				}
				else
					ViewState["DateText"] = DateTime.Parse(value).ToString("yyyy-MM-dd");
			}
		}

		// Hour, Minute and Second are kept in ViewState like the date, so a disabled control, whose
		// boxes are not posted and whose LoadPostData does not run, keeps its time.

		/// <summary>
		/// 设置或获取小时。
		/// </summary>
		[DefaultValue(0)]
		[Category("Data")]
		[Description("设置或获取小时。")]
		public int Hour
		{
			get{object o = ViewState["Hour"]; return o == null ? 0 : (int)o;}

			set
			{
				// LoadPostData relies on these setters throwing: a posted value outside 0-23 is
				// caught there, and the old hour stays.
				if( value > 23 || value < 0 )
					throw new ArgumentOutOfRangeException("Hour", value, "参数范围溢出，小时的范围应在0-23之间。");

				ViewState["Hour"] = value;
			}
		}

		/// <summary>
		/// 设置或获取分钟。
		/// </summary>
		[DefaultValue(0)]
		[Category("Data")]
		[Description("设置或获取分钟。")]
		public int Minute
		{
			get{object o = ViewState["Minute"]; return o == null ? 0 : (int)o;}

			set
			{
				if( value > 59 || value < 0 )
					throw new ArgumentOutOfRangeException("Minute", value, "参数范围溢出，分钟的范围应在0-59之间。");

				ViewState["Minute"] = value;
			}
		}

		/// <summary>
		/// 设置或获取秒钟。
		/// </summary>
		[DefaultValue(0)]
		[Category("Data")]
		[Description("设置或获取秒钟。")]
		public int Second
		{
			get{object o = ViewState["Second"]; return o == null ? 0 : (int)o;}

			set
			{
				if( value > 59 || value < 0 )
					throw new ArgumentOutOfRangeException("Second", value, "参数范围溢出，秒的范围应在0-59之间。");

				ViewState["Second"] = value;
			}
		}

		/// <summary>
		/// 设置或获取日期和时间。
		/// </summary>
		[Category("Data")]
		[Description("设置或获取日期和时间。")]
		public DateTime SelectedDateTime
		{
			get
			{
                // The stored date is read as midnight and then the three ViewState parts are
                // added; Hour 14, Minute 5 and Second 0 give that day at 14:05:00. An empty
                // DateText returns DateTime.MinValue, the same value the setter treats as
                // clearing.
                return (this.DateText == string.Empty) ? 
					DateTime.MinValue :
					DateTime.Parse(this.DateText).AddHours(this.Hour).AddMinutes(this.Minute).AddSeconds(this.Second);
			}

			set
			{
				// Milliseconds in the value are not kept, because only the date text and the three
				// whole-number parts are stored.
				if( value == DateTime.MinValue )
				{
					this.DateText = string.Empty;
					this.Hour = 0;
					this.Minute = 0;
					this.Second = 0;
				}
				else
				{
					DateText = value.ToString("yyyy-MM-dd");
					this.Hour = value.Hour;
					this.Minute = value.Minute;
					this.Second = value.Second;
				}
			}
		}
        
		/// <summary>
		/// 日期改变后，是否自动回发服务器。
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("日期改变后，是否自动回发服务器。")]
		[Bindable(false)]
		public bool AutoPostBack
		{
			get
			{
				object objAutoPostBack = ViewState["AutoPostBack"];
				// An unset entry reads as false; a stored value is converted with
				// Convert.ToBoolean.
				return objAutoPostBack != null && Convert.ToBoolean(objAutoPostBack);
			}
            
			set
			{
				if (value == false)
					ViewState.SetItemDirty ("AutoPostBack", false);
                
				ViewState["AutoPostBack"] = value;
			}
		}

		/// <summary>
		/// 是否允许用户提交空日期。
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("是否允许用户提交空日期。")]
		public bool AllowNull
		{
			get
			{
				object objText = ViewState["AllowNull"];
				return objText != null && Convert.ToBoolean(objText);
			}

			set
			{
				if (value == false)
					ViewState.SetItemDirty("AllowNull", false);
                
				ViewState["AllowNull"] = value;
			}
		}

		/// <summary>
		/// 是否显示时间部分。
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("是否显示时间部分。")]
		public bool ShowTime
		{
			get
			{
				object objText = ViewState["ShowTime"];
				return objText != null && Convert.ToBoolean(objText);
			}

			set
			{
				if (value == false)
					ViewState.SetItemDirty("ShowTime", false);
                
				ViewState["ShowTime"] = value;
			}
		}

		/// <summary>
		/// 日期为空时，是否自动填充当前日期和时间。
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("日期为空时，是否自动填充当前日期和时间。")]
		public bool AutoFillNow
		{
			get
			{
				object objText = ViewState["AutoFillNow"];
				return objText != null && Convert.ToBoolean(objText);
			}

			set
			{
				if (value == false)
					ViewState.SetItemDirty("AutoFillNow", false);
                
				ViewState["AutoFillNow"] = value;
			}
		}

		/// <summary>
		/// 控件所需资源的路径。
		/// </summary>
		[DefaultValue("")]
		[Bindable(false)]
		[Description("控件所需资源的路径。")]
		public string ResourcePath
		{
			get
			{
				object objPath = ViewState["ResourcePath"];
				// A stored "~/res/" is returned as the application path plus "/res/". For example,
				// "/app" gives "/app/res/", and an application at "/" gives "/res/".
				return objPath == null ? string.Empty : Util.ResolveClientUrlSimple(objPath.ToString());
			}

			set
			{
				if (value == string.Empty)
					ViewState.SetItemDirty("ResourcePath", false);
                
				ViewState["ResourcePath"] = value;
			}
		}

		#endregion
        
		#region 事件

		/// <summary>
		/// 日期改变事件。
		/// </summary>
		[Category("Action")]
		[Description("日期改变事件。")]
		public event EventHandler DateChanged
		{
			add {Events.AddHandler(EventDateChangedObject, value);}
			remove {Events.RemoveHandler(EventDateChangedObject, value);}
		}

		private void OnDateChanged(EventArgs e)
		{
			// Page.Validate runs only when a handler is attached, just before the handlers are
			// called, so they can read Page.IsValid. With no handler nothing runs.
			EventHandler dateChangedEvent = (EventHandler)Events[EventDateChangedObject];
			if (dateChangedEvent != null)
			{
				Page.Validate();
				dateChangedEvent(this, e);
			}
		}
		#endregion
        
		#region 覆盖的方法
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Util looks for calendar.js in this folder first, then in the application's js
			// folder, then in the embedded resource. Registration is keyed by the file name, so
			// several pickers on one page emit the script once.
			string resourceUrl = ResourcePath == string.Empty ? "~/calendar/" : ResourcePath;
			Util.RegisterGlobalClientScript(resourceUrl, "calendar.js", Page);
			
			// 默认取当前系统时间
			if (!Page.IsPostBack && Visible && AutoFillNow && DateText == string.Empty)
				DateText = DateTime.Today.ToString("yyyy-MM-dd");
		}

		public void RaisePostDataChangedEvent()
		{
			OnDateChanged(EventArgs.Empty);
		}

		/// <summary>
		/// The inputs are named by ClientID (RenderThis). postCollection[ClientID] is null when the
		/// field was not posted (a disabled input is not sent); t.Length then throws.
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// s holds the value from ViewState, before this postback. The posted text t is
			// compared against it below.
			string s = DateText;
			// 将提交的值转成服务器端标准格式，再添加到集合中。
			string t = postCollection[ClientID];

			if (ShowTime)
			{
				string v;
				// A missing field gives null, which fails the string.Empty test, and
				// int.Parse(null) throws; the catch keeps the old value. An empty field sets 0.
				// Time changes never make this method return true, so editing only the time raises
				// no DateChanged.
				v = postCollection[ClientID + "_Hour"];
				// A value that is not a number, or is out of its range, leaves the time it had.
				try { this.Hour = (v == string.Empty) ? 0 : int.Parse(v); } catch {}
				v = postCollection[ClientID + "_Minute"];
				try { this.Minute = (v == string.Empty) ? 0 : int.Parse(v); } catch {}
				v = postCollection[ClientID + "_Second"];
				try { this.Second = (v == string.Empty) ? 0 : int.Parse(v); } catch {}
			}

			// A date that does not parse leaves the date it had.
			DateTime d;
			// A non-empty date that DateTime.TryParse rejects returns false before anything is
			// compared or stored.
			if (t.Length > 0 && !DateTime.TryParse(t, out d))
				return false;

			// 比较值是否已更改
			if (s.Length == 0 || t.Length == 0)
			{
				// An empty post with AllowNull off leaves the date it had.
				if (!AllowNull && t.Length == 0)								
					return false;										
				else if (s != t)
				{
					DateText = t;
					return true;
				}
			}
			else if (!DateTime.Parse(s).Equals(DateTime.Parse(t)))
			{
				DateText = t;
				return true;
			}
			
			return false;
		}
        
		protected override void EnsureChildControls() 
		{
			if (!ChildControlsCreated)
			{
				base.EnsureChildControls();
				
				// 创建区域验证验证控件
				if (!AllowNull)
				{
					RequiredFieldValidator reqVal = new RequiredFieldValidator();
					// ControlToValidate names this control, so the validator reads the DateText
					// property given in the ValidationProperty attribute.
					reqVal.ControlToValidate = this.ID;
					reqVal.ID = this.ID + "_reqVal";
					reqVal.CssClass = "CssError";
					reqVal.ErrorMessage = "*";
					reqVal.Display = ValidatorDisplay.Dynamic;
					this.Controls.Add(reqVal);
				}

				// 创建类型比较验证控件
				CompareValidator cmpVal = new CompareValidator();
				cmpVal.ID = this.ID + "_cmpVal";
				cmpVal.ControlToValidate = this.ID;
				cmpVal.CssClass = "CssError";
				cmpVal.ErrorMessage = "日期格式错误";
				cmpVal.Display = ValidatorDisplay.Dynamic;
				cmpVal.Type = ValidationDataType.Date;
				cmpVal.Operator = ValidationCompareOperator.DataTypeCheck;
				this.Controls.Add(cmpVal);


				// 时间部分
				if (ShowTime)
				{
					// 小时选择控件
					RangeValidator rangeValHour = new RangeValidator();
					// The time validators and text boxes are given IDs built from ClientID rather
					// than ID. Each ControlToValidate must match the ID of the TextBox added
					// further down.
					rangeValHour.ID = this.ClientID + "_Hour_ragVal";
					rangeValHour.ControlToValidate = this.ClientID + "_Hour";
					rangeValHour.CssClass = "CssError";
					rangeValHour.ErrorMessage = "[0-23]";
					rangeValHour.Type = ValidationDataType.Integer;
					rangeValHour.MaximumValue = "23";
					rangeValHour.MinimumValue = "0";
					rangeValHour.Display = ValidatorDisplay.Dynamic;
					this.Controls.Add(rangeValHour);
					
					// 分钟选择控件
					RangeValidator rangeValMinute = new RangeValidator();
					rangeValMinute.ID = this.ClientID + "_Minute_ragVal";
					rangeValMinute.ControlToValidate = this.ClientID + "_Minute";
					rangeValMinute.CssClass = "CssError";
					rangeValMinute.ErrorMessage = "[0-59]";
					rangeValMinute.Type = ValidationDataType.Integer;
					rangeValMinute.MaximumValue = "59";
					rangeValMinute.MinimumValue = "0";
					rangeValMinute.Display = ValidatorDisplay.Dynamic;
					this.Controls.Add(rangeValMinute);

					RangeValidator rangeValSecond = new RangeValidator();
					rangeValSecond.ID = this.ClientID + "_Second_ragVal";
					rangeValSecond.ControlToValidate = this.ClientID + "_Second";
					rangeValSecond.CssClass = "CssError";
					rangeValSecond.ErrorMessage = "[0-59]";
					rangeValSecond.Type = ValidationDataType.Integer;
					rangeValSecond.MaximumValue = "59";
					rangeValSecond.MinimumValue = "0";
					rangeValSecond.Display = ValidatorDisplay.Dynamic;
					this.Controls.Add(rangeValSecond);

					// RenderThis never renders these TextBoxes; it writes its own inputs. Their
					// IDs match the range validators' ControlToValidate values.
					TextBox txtHour = new TextBox();
					txtHour.ID = this.ClientID + "_Hour";
					this.Controls.Add(txtHour);

					TextBox txtMinute = new TextBox();
					txtMinute.ID = this.ClientID + "_Minute";
					this.Controls.Add(txtMinute);

					TextBox txtSecond = new TextBox();
					txtSecond.ID = this.ClientID + "_Second";
					this.Controls.Add(txtSecond);
				}
			}
		}
		
		protected override void OnPreRender(EventArgs e)
		{
			// Without this registration LoadPostData is not called. A disabled control skips it,
			// so its ViewState values are kept.
			if (Page != null && Enabled)
			{
				Page.RegisterRequiresPostBack(this);
			}
		}

		private void RenderThis(HtmlTextWriter writer)
		{
			// Throws when the control is rendered outside a server-side form.
			if (Page != null) Page.VerifyRenderingInServerForm(this);

			if (Visible)
			{
				// 生成日期选择文本框
				writer.Write("<input type=\"text\" name=\"{0}\" id=\"{0}\"", ClientID);
				writer.Write(" style=\"width:78px\"");
				if (Enabled)
				{
					// With AutoPostBack, onchange posts back only after client-side validation
					// passes, or directly when no validation script is on the page.
					if (AutoPostBack)
						writer.Write(" onchange=\"javascript:{0}\"", Util.GetClientValidatedPostback(this));
				}
				else
					writer.Write(" disabled");
				// On a first request with AutoFillNow, today's date is shown even if DateText is
				// empty. This affects only the output; DateText itself is set in OnLoad.
				if (DateText == string.Empty && AutoFillNow && !Page.IsPostBack)
					writer.Write(" value=\"{0}\"", DateTime.Today.ToString("yyyy-MM-dd"));
				else
					writer.Write(" value=\"{0}\"", DateText);
				writer.Write(" >");
				// Controls[0] is the RequiredFieldValidator when AllowNull is off and the
				// CompareValidator when it is on. In the first case Controls[1] is the
				// CompareValidator and rendering goes on from index 2.
				Control child = Controls[0];
				child.RenderControl(writer);
				
				int iCount = 1;
				if (!AllowNull)
				{
					iCount = 2;
					child = Controls[1];
					child.RenderControl(writer);
				}
				
				// 生成日历弹出按钮
				if (Enabled)
					writer.Write("<a href=#none class=\"CssCalButton\" onclick=\"javascript:calendar(document.all['{0}'])\">日历</a>",
						ClientID);

				// 生成时间选择部分
				if (ShowTime)
				{
					// 生成小时选择文本框
					writer.Write("&nbsp;<input type=\"text\" name=\"{0}\" id=\"{0}\"", this.ClientID + "_Hour");
					writer.Write(" style=\"width:22px\"");
					if (!this.Enabled) writer.Write(" disabled");
					// An Hour of 0 counts as unfilled here. On a first request with AutoFillNow,
					// the box shows the current hour instead of 0.
					if (Hour == 0 && AutoFillNow && !Page.IsPostBack)
						writer.Write(" value=\"{0}\"", DateTime.Now.Hour);
					else
						writer.Write(" value=\"{0}\"", this.Hour);
					writer.Write(" >");

					// iCount points at the next RangeValidator. With AllowNull off this is
					// Controls[2] for the hour, then [3] and [4] for minute and second.
					child = Controls[iCount];				
					child.RenderControl(writer);
					iCount++;

					writer.Write("<span class=\"{0}\">时</span>", CssClass);

					// 生成分钟选择文本框
					writer.Write("<input type=\"text\" name=\"{0}\" id=\"{0}\"", this.ClientID + "_Minute");
					writer.Write(" style=\"width:22px\"");
					if (!this.Enabled) writer.Write(" disabled");
					if (Minute == 0 && AutoFillNow && !Page.IsPostBack)
						writer.Write(" value=\"{0}\"", DateTime.Now.Minute);
					else
						writer.Write(" value=\"{0}\"", this.Minute);
					writer.Write(" >");
					
					child = Controls[iCount];				
					child.RenderControl(writer);
					iCount++;

					writer.Write("<span class=\"{0}\">分</span>", CssClass);

					// 生成秒钟选择文本框
					writer.Write("<input type=\"text\" name=\"{0}\" id=\"{0}\"", this.ClientID + "_Second");
					writer.Write(" style=\"width:22px\"");
					if (!this.Enabled) writer.Write(" disabled");
					if (Second == 0 && AutoFillNow && !Page.IsPostBack)
						writer.Write(" value=\"{0}\"", DateTime.Now.Second);
					else
						writer.Write(" value=\"{0}\"", this.Second);
					writer.Write(" >");

					child = Controls[iCount];				
					child.RenderControl(writer);

					writer.Write("<span class=\"{0}\">秒</span>", CssClass);
				}
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// Only RenderThis output is written, with no outer element from WebControl, so
			// CssClass reaches the page only on the unit labels.
			RenderThis(writer);
		}
		#endregion
	}
}
