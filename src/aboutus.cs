/*
 * Holds the labels of a fixed-size about panel; InitializeComponent creates, styles and stacks
 * each label top to bottom on the dark background.
 */
namespace busGuide
{
	public partial class aboutus : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label aboutText;
		private System.Windows.Forms.Label aboutLabel;
		private System.Windows.Forms.Label contactEmail;
		private System.Windows.Forms.Label contactWebsite;
		private System.Windows.Forms.Label contactLabel;
		private System.Windows.Forms.Label developerName;
		private System.Windows.Forms.Label developerLabel;
		private System.Windows.Forms.Label appVersion;
		private System.Windows.Forms.Label appName;
		/// <summary>
		/// InitializeComponent must run before any other use, because every label field stays null
		/// until it assigns them.
		/// </summary>
		public aboutus()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
	}
}
