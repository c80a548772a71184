namespace VelvoBex.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("VelvoBex.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static global::System.Drawing.Bitmap adamMap
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("adamMap", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap adamMap1
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("adamMap1", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap bratevel_btd
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bratevel_btd", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap birallogogreyback
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("birallogogreyback", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap blank_Map
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("blank_Map", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap BTD_200
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BTD_200", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap btd_logo
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btd_logo", resourceCulture);
			}
		}

		internal static global::System.IO.UnmanagedMemoryStream car_Alarm
		{
			get
			{
				return ResourceManager.GetStream("car_Alarm", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap diconnected
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("diconnected", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap disconnected
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("disconnected", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap green_on
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("green_on", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap grey_on
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("grey_on", resourceCulture);
			}
		}

		internal static global::System.IO.UnmanagedMemoryStream industrial_Alarm
		{
			get
			{
				return ResourceManager.GetStream("industrial_Alarm", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap Lightning_Works
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Lightning_Works", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap Lightning_Works_icon
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Lightning_Works_icon", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap lostConnection
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("lostConnection", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap lostConnection1
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("lostConnection1", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap lWorks
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("lWorks", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap noBTD
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("noBTD", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap noBTDcon
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("noBTDcon", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap noConnection
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("noConnection", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap Notconnected
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Notconnected", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap red_on
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("red_on", resourceCulture);
			}
		}

		internal static global::System.IO.UnmanagedMemoryStream Thunder_Clap_short
		{
			get
			{
				return ResourceManager.GetStream("Thunder_Clap_short", resourceCulture);
			}
		}

		internal static global::System.IO.UnmanagedMemoryStream watch_Beep
		{
			get
			{
				return ResourceManager.GetStream("watch_Beep", resourceCulture);
			}
		}

		internal static global::System.Drawing.Bitmap yellow_on
		{
			get
			{
				return (global::System.Drawing.Bitmap)ResourceManager.GetObject("yellow_on", resourceCulture);
			}
		}
	}
}
