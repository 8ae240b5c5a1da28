/*
 * Holds a number bounded by a minimum and a maximum, keeps the text box's text in sync with it,
 * and parses typed text only when a WinForms timer ticks. The tick handler stops the timer and, if
 * a parse is pending and none is running, TryParseText picks the integer or double parser
 * according to OnlyInteger. An accepted value is stored through IntValue or DoubleValue, which
 * format the text and raise ValueChanged; SetterCommand follows only when the value actually
 * changed. Rejected text is replaced by the formatted current value, and in double mode a warning
 * box built from the static message strings is shown first.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Presentation.Winforms.PrintControl
{
	/// <summary>
	/// The class extends the functionality of the TextBox by introducing
	/// a timeout after the last change. During the timeout it is still 
	/// editable. After a timeout elapsed, the text is parsed by the
	/// different parsers. So the text is parsed after editing has
	/// completed.
	/// </summary>
	internal class DelayedLimitedTextBox : TextBox
	{
        public delegate bool UdpateValue();
		#region member fields
		/// <summary>
		/// Range bounds; the MinValue and MaxValue setters throw rather than let the minimum exceed
		/// the maximum.
		/// </summary>
		private double m_minValue, m_maxValue;
		private double m_defaultValue;
		private bool m_fOnlyInteger;
		private double m_doubleValue;
		private int m_intValue;
        static private int DEFAULT_TIMEOUT = 1000;
        public static string warningMsg;
        public static string valueOutOfRangeMsg;
        public static string rangeMsg;
		#endregion
		#region membervariables
		bool NeedParse;
		bool mUnderParse;
        System.Windows.Forms.Timer m_timer;
		#endregion
		#region private helper functions
		/// <summary>
		/// Format for displaying the stored value; in double mode 3.14159 shows as "3.142" and 0.5
		/// as "0.5".
		/// </summary>
		private string FormatString
		{
			get 
			{
				if (m_fOnlyInteger)
				{
					return "#######0"; //integerformat is not supported
				}
				else
				{
					return "#######0.###";
				}
			}
		}
		#endregion
		#region interface
		public double MinValue
		{
			get
			{
				return m_minValue;
			}
			set
			{
				// After the bound moves, the current value is pulled into range; integer mode
				// rounds the new minimum up, so a minimum of 2.3 with value 1 gives IntValue 3.
				if(value > m_maxValue)
				{
					throw new ArgumentOutOfRangeException();
				}
				m_minValue = value;
				if(m_doubleValue < m_minValue)
				{
					if(m_fOnlyInteger)
					{
						IntValue = (int)Math.Ceiling(m_minValue);
					}
					else
					{
						DoubleValue = m_minValue;
					}
				}
			}
		}
		public double MaxValue
		{
			get
			{
				return m_maxValue;
			}
			set
			{
				if(value < m_minValue)
				{
					throw new ArgumentOutOfRangeException();
				}
				m_maxValue = value;
				if(m_doubleValue > m_maxValue)
				{
					if(m_fOnlyInteger)
					{
						IntValue = (int)Math.Floor(m_maxValue);
					}
					else
					{
						DoubleValue = m_maxValue;
					}
				}
			}
		}
		public double DefaultValue
		{
			get
			{
				return m_defaultValue;
			}
			set
			{
				// The default must lie inside the current range and immediately becomes the
				// current value, floored in integer mode, so 4.9 becomes 4.
				if(value < m_minValue)
				{
					throw new ArgumentOutOfRangeException();
				}
				if(value > m_maxValue)
				{
					throw new ArgumentOutOfRangeException();
				}
				m_defaultValue = value;
				if(m_fOnlyInteger)
				{
					IntValue = (int)Math.Floor(m_defaultValue);
				}
				else
				{
					DoubleValue = m_defaultValue;
				}
			}
		}
		public bool OnlyInteger
		{
			get
			{
				return m_fOnlyInteger;
			}
			set
			{
				m_fOnlyInteger = value;
			}
		}
		// max time between the last key pressed and the evaluation of the input
        public int Timeout
		{
			get
			{
				return m_timer.Interval;
			}
			set
			{
				if(m_timer.Interval != value)
				{
					m_timer.Interval = value;
				}
			}
		}
		// value changed is called after a successfully parsed input
        EventHandler m_ValueChanged = delegate { };
		public event EventHandler ValueChanged
		{
			add
			{
				m_ValueChanged += value;
			}
			remove
			{
				m_ValueChanged -= value;
			}
		}
        EventHandler m_ContentChanged = delegate { };
		public event EventHandler ContentChanged
		{
			add
			{
				m_ContentChanged+=value;
			}
			remove
			{
				m_ContentChanged-=value;
			}
		}
		// SetterCommand is called after a parsed input changed the value
		EventHandler m_SetterCommand = delegate { };
		public event EventHandler SetterCommand
		{
			add
			{
				m_SetterCommand+=value;
			}
			remove
			{
				m_SetterCommand-=value;
			}
		}

        /// <summary>
        /// Without bounds, the whole double range is accepted.
        /// </summary>
        public DelayedLimitedTextBox()
            : this(Double.MinValue, Double.MaxValue)
		{
		}

        public DelayedLimitedTextBox(double p_minValue, double p_maxValue)
			: base()
		{
			m_minValue = p_minValue;
			m_maxValue = p_maxValue;
			m_doubleValue = 0;
            m_timer = new System.Windows.Forms.Timer();
			// Sets a one-second interval; the timer is left stopped, and TimerElapsed is wired to
			// its Tick.
			Timeout = DEFAULT_TIMEOUT;
			m_timer.Stop();
			m_timer.Tick += new EventHandler(TimerElapsed);

		}

		bool TryParseText()
		{
			// While this flag is set, TimerElapsed does not start a second parse.
			mUnderParse = true;
			bool tmpRet;
			if (m_fOnlyInteger)
			{
				tmpRet = TryParseInteger();
			}
			else
			{
				tmpRet = TryParseDouble();
			}
			mUnderParse = false;
			return tmpRet;
		}

		bool TryParseInteger()
		{
            int rv;
			// Unparseable or out-of-range text is rejected and the text is restored from the
			// stored value; NeedParse stays set. With range [0,10], typing "12" brings back the
			// previous number.
			if (!ParseInteger(Text,out rv) || rv < m_minValue || rv > m_maxValue)
			{
				UpdateText();
				return false;
			}
			else
			{
				// The IntValue setter raises ValueChanged first, so SetterCommand always comes
				// after it and only on a real change.
				if (IntValue != rv)
				{
                    IntValue = rv;
					m_SetterCommand(this,null);
				}
                NeedParse = false;
				return true;
			}
		}

		bool TryParseDouble()
        {
            double rv;
            if (!ParseDouble(Text, out rv) || rv < m_minValue || rv > m_maxValue)
			{
                MessageBox.Show(valueOutOfRangeMsg + "\n" + String.Format(rangeMsg + " [{0},{1}]", m_minValue, m_maxValue),
                                warningMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				UpdateText();
				return false;
			}
			else
			{
				if (DoubleValue != rv)
				{
                    DoubleValue = rv;
					m_SetterCommand(this,null);
				}
                NeedParse = false;
				return true;
			}
		}

		void UpdateText()
		{
			// Invariant culture makes the decimal separator '.', which ParseDouble accepts back.
			Text = m_doubleValue.ToString(FormatString,CultureInfo.InvariantCulture);
		}

		public double DoubleValue
		{
			get
			{
				return m_doubleValue;
			}
			set
			{
				if(m_fOnlyInteger)
				{
					throw new InvalidOperationException();
				}
				if(m_doubleValue != value)
				{
					if(value < m_minValue || value > m_maxValue)
					{
						throw new ArgumentOutOfRangeException();
					}
					else
					{
						m_doubleValue = value;

						// updated the int value
						if(m_doubleValue > Int32.MinValue && m_doubleValue < Int32.MaxValue)
						{
							m_intValue = (int)m_doubleValue;
						}
						else
						{
							m_intValue = Int32.MinValue;
						}

						UpdateText();
						m_ValueChanged(this, null);
					}
				}
			}
		}

		public int IntValue
		{
			get
			{
				return m_intValue;
			}
			set
			{
				if(m_intValue != value)
				{
					// Unlike DoubleValue, this setter works in both modes, comparing the int
					// against the double bounds.
					if(value < m_minValue || value > m_maxValue)
					{
						throw new ArgumentOutOfRangeException();
					}
					else
					{
						m_intValue = value;
						m_doubleValue = value;
						UpdateText();
						m_ValueChanged(this, null);
					}
				}
			}
		}
		#endregion
		#region private methods
		private void TimerElapsed(Object sender, EventArgs e)
		{
			// The timer acts as one-shot: each tick disables it before any parsing.
			m_timer.Enabled = false;
			if(NeedParse && !mUnderParse )
			{
                TryParseText();
			}
		}
		#endregion
		#region public methods

        public bool ParseInteger(string p_text, out int p_rv)
		{
			int pint;
			if(!int.TryParse(p_text,
				 NumberStyles.Integer,
				 CultureInfo.InvariantCulture, 
				 out pint))
			{
				// On failure the out value is -1; callers rely on the return value instead.
				p_rv =-1;
				return false;
			}
			p_rv = pint;
			return true;
		}
        public bool ParseDouble(string p_text, out double p_rv)
		{
			// Commas become dots so "1,5" parses as 1.5; NumberStyles.Float also allows exponents,
			// so "1e3" gives 1000.
			if(!Double.TryParse(
				p_text.Replace(',','.'),
				NumberStyles.Float,
				CultureInfo.InvariantCulture, 
				out p_rv))
			{
				p_rv =-1;
				return false;
			}

			return true;
		}
		#endregion
	}

}
