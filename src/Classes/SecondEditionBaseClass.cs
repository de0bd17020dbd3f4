using System.Configuration;

namespace SecondEdition
{
	/// <summary>
	/// The base of the second editions of the dialog and tab controls.
	/// </summary>
	public class BaseClass : System.Web.UI.UserControl
	{
		/// <summary>
		/// Seconds an alert stays open, from the AlertDisplayTime setting.
		/// </summary>
		public int AlertDisplayTime
		{
			get { return int.Parse(ConfigurationManager.AppSettings["AlertDisplayTime"]); }
		}
	}
}
