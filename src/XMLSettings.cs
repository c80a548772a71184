/*
 * Persists a client configuration struct as a small XML file at a fixed path. Save writes fourteen
 * child elements under one root, in a fixed order; Read maps them back by position, not by tag
 * name; SetDefault fills the same fourteen fields with built-in values. Reading and saving both
 * take the struct by ref and change the caller's copy in place.
 */
using System.Globalization;

namespace VelvoBex
{
	internal class XMLSettings
	{
		/// <summary>
		/// Set once by the constructor; every Read and Save uses this same path.
		/// </summary>
		public string FilePath { get; private set; }

		public XMLSettings(string XMLFilePath)
		{
			this.FilePath = XMLFilePath;
		}

		public void Read(ref LWClient.ClientInfoStruct clientConfiguration)
		{
			// If the file is missing, the struct keeps whatever values it already held.
			if (System.IO.File.Exists(this.FilePath))
			{
				System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
				xmlDocument.Load(this.FilePath);
				// The index of the child node selects the field, so the element order here must
				// match the order Save writes them in; renaming a tag has no effect, but
				// reordering one shifts every later field.
				int num = 0;
				// If there are fewer than 14 children, the remaining fields keep their old values;
				// any child past index 13 is ignored.
				foreach (System.Xml.XmlNode node in xmlDocument.DocumentElement.ChildNodes)
				{
					// A parse failure throws partway through, and fields assigned before it stay
					// changed in the caller's struct.
					string innerText = node.InnerText;
					switch (num)
					{
					case 0:
						// bool.Parse ignores case, so it accepts the "True"/"False" text that Save
						// writes.
						clientConfiguration.autoAdministrator = bool.Parse(innerText);
						break;
					case 1:
						clientConfiguration.language = innerText;
						break;
					case 2:
						clientConfiguration.localWarningEnabled = bool.Parse(innerText);
						break;
					case 3:
						clientConfiguration.warningSoundIndex = int.Parse(innerText, CultureInfo.InvariantCulture);
						break;
					case 4:
						clientConfiguration.warningSnoozeTime = int.Parse(innerText, CultureInfo.InvariantCulture);
						break;
					case 5:
						clientConfiguration.localAlertEnabled = bool.Parse(innerText);
						break;
					case 6:
						clientConfiguration.alertSoundIndex = int.Parse(innerText, CultureInfo.InvariantCulture);
						break;
					case 7:
						clientConfiguration.alertSnoozeTime = int.Parse(innerText, CultureInfo.InvariantCulture);
						break;
					case 8:
						clientConfiguration.jumpToFrontEnabled = bool.Parse(innerText);
						break;
					case 9:
						clientConfiguration.maxFlashes = int.Parse(innerText, CultureInfo.InvariantCulture);
						break;
					case 10:
						clientConfiguration.flashDisplayTime = int.Parse(innerText, CultureInfo.InvariantCulture);
						break;
					case 11:
						clientConfiguration.distanceUnitIndex = int.Parse(innerText, CultureInfo.InvariantCulture);
						break;
					case 12:
						clientConfiguration.autoStart = bool.Parse(innerText);
						break;
					case 13:
						clientConfiguration.autoStartMin = bool.Parse(innerText);
						break;
					}
					num++;
				}
			}
		}

		public void SetDefault(ref LWClient.ClientInfoStruct clientConfiguration)
		{
			clientConfiguration.autoAdministrator = false;
			clientConfiguration.language = "English";
			clientConfiguration.localWarningEnabled = true;
			clientConfiguration.warningSoundIndex = 0;
			clientConfiguration.warningSnoozeTime = 10;
			clientConfiguration.localAlertEnabled = true;
			clientConfiguration.alertSoundIndex = 0;
			clientConfiguration.alertSnoozeTime = 10;
			clientConfiguration.jumpToFrontEnabled = true;
			clientConfiguration.maxFlashes = 1000;
			clientConfiguration.flashDisplayTime = 60;
			clientConfiguration.distanceUnitIndex = 0;
			clientConfiguration.autoStart = false;
			clientConfiguration.autoStartMin = false;
		}

		public void Save(ref LWClient.ClientInfoStruct clientConfiguration)
		{
			// The language text is added without escaping, so a value holding "<" or "&" makes
			// LoadXml throw before the file is touched.
			string innerXml = "<xml>" +
				"<autoAdmin>" + clientConfiguration.autoAdministrator.ToString(CultureInfo.InvariantCulture) + "</autoAdmin>" +
				"<language>" + clientConfiguration.language + "</language>" +
				"<warningEnabled>" + clientConfiguration.localWarningEnabled.ToString(CultureInfo.InvariantCulture) + "</warningEnabled>" +
				"<warningSound>" + clientConfiguration.warningSoundIndex.ToString(CultureInfo.InvariantCulture) + "</warningSound>" +
				"<warningSnoozeTime>" + clientConfiguration.warningSnoozeTime.ToString(CultureInfo.InvariantCulture) + "</warningSnoozeTime>" +
				"<alertEnabled>" + clientConfiguration.localAlertEnabled.ToString(CultureInfo.InvariantCulture) + "</alertEnabled>" +
				"<alertSound>" + clientConfiguration.alertSoundIndex.ToString(CultureInfo.InvariantCulture) + "</alertSound>" +
				"<alertSnoozeTime>" + clientConfiguration.alertSnoozeTime.ToString(CultureInfo.InvariantCulture) + "</alertSnoozeTime>" +
				"<jumpEnabled>" + clientConfiguration.jumpToFrontEnabled.ToString(CultureInfo.InvariantCulture) + "</jumpEnabled>" +
				"<maxFlashes>" + clientConfiguration.maxFlashes.ToString(CultureInfo.InvariantCulture) + "</maxFlashes>" +
				"<maxFlashTime>" + clientConfiguration.flashDisplayTime.ToString(CultureInfo.InvariantCulture) + "</maxFlashTime>" +
				"<distanceUnit>" + clientConfiguration.distanceUnitIndex.ToString(CultureInfo.InvariantCulture) + "</distanceUnit>" +
				"<autoStart>" + clientConfiguration.autoStart.ToString(CultureInfo.InvariantCulture) + "</autoStart>" +
				"<autoStartMin>" + clientConfiguration.autoStartMin.ToString(CultureInfo.InvariantCulture) + "</autoStartMin>" +
				"</xml>";
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.LoadXml(innerXml);
			// This overwrites any existing file at FilePath.
			xmlDocument.Save(this.FilePath);
		}
	}
}
