/*
 * Wraps a DateTime, starting at the current local time, whose year, month and day can be set one
 * at a time; each setter rebuilds the date and, when the combination is invalid, shows a message
 * box and keeps the previous value.
 */
using System;
using System.Windows.Forms;

namespace Catcher.Entity
{
	public class Date
	{
		public int year
		{
			get { return dt.Year; }
			set
			{
				try
				{
					// Rebuilding resets the time of day to midnight; for example, with day 31 set,
					// changing the month to 2 throws and leaves the date unchanged.
					dt = new DateTime(value, dt.Month, dt.Day);
				} 
				catch (Exception)
				{
					MessageBox.Show("设置的日期不正确");
				}
			}
		}
		public int month
		{
			get { return dt.Month; }
			set
			{
				try
				{
					dt = new DateTime(dt.Year, value, dt.Day);
				}
				catch (Exception)
				{
					MessageBox.Show("设置的日期不正确");
				}
			}
		}
		public int day
		{
			get { return dt.Day; }
			set
			{
				try
				{
					dt = new DateTime(dt.Year, dt.Month, value);
				}
				catch (Exception)
				{
					MessageBox.Show("设置的日期不正确");
				}
			}
		}
		
		private DateTime dt = DateTime.Now;
		
	   
	}
}
