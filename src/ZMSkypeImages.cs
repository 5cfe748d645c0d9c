/*
 * Holds the header and background colours and an image list, saved as XML. XmlSerializer writes
 * only public fields, so the remembered file path is not stored. ReadInfo and SaveInfo set that
 * path, and Save depends on it: on an object made with new, file is null and File.Create throws.
 */
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace MelsatiaSkypePlugin
{
	/// <summary>
	/// The control's image and colour settings, kept in SkypeImages.xml in the control's folder.
	/// </summary>
	public class ZMSkypeImages
	{
		private const string FileName = "SkypeImages.xml";
		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(ZMSkypeImages));
		private string file;

		public ZMSkypeImage[] arrOfImages = new ZMSkypeImage[0];
		public ZMColor HeaderColor = new ZMColor(132, 192, 252);
		public ZMColor BackgroundColor = new ZMColor(245, 245, 245);

		public static ZMSkypeImages ReadInfo(string folder)
		{
			string path = Path.Combine(folder, FileName);
			// A missing file throws FileNotFoundException, an IOException, rather than giving
			// defaults.
			using (FileStream stream = File.OpenRead(path))
			{
				ZMSkypeImages images = (ZMSkypeImages)serializer.Deserialize(stream);
				images.file = path;
				return images;
			}
		}

		public static void SaveInfo(string folder, ZMSkypeImages images)
		{
			images.file = Path.Combine(folder, FileName);
			images.Save();
		}

		public void Save()
		{
			using (FileStream stream = File.Create(file))
				serializer.Serialize(stream, this);
		}
	}

	public class ZMSkypeImage
	{
		public string m_strSrc;
	}

	public class ZMColor
	{
		public int R, G, B;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to rebuild colours from the file.
		/// </summary>
		public ZMColor()
		{
		}

		public ZMColor(int r, int g, int b)
		{
			R = r;
			G = g;
			B = b;
		}

		public Color ToColor()
		{
			// FromArgb throws ArgumentException if any component lies outside 0 to 255.
			return Color.FromArgb(R, G, B);
		}
	}
}
