/*
 * A single shared instance holds the image list and colours read from a settings folder, and hands
 * out image files from that folder's SkypeImages subfolder. Initialize must run before any other
 * member, because every other member reads the images field it fills. If reading the settings
 * fails, the error is traced and a new default set is built and written back, so later reads see a
 * usable object. Save passes its failures on to the caller, and each image property opens a fresh
 * file on every call.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using MelsatiaSkypePlugin;

public class SkypeImageCache
{
	/// <summary>
	/// Created eagerly when the class is first used; the private constructor keeps it the only
	/// instance.
	/// </summary>
	private static readonly SkypeImageCache instance = new SkypeImageCache();

	private string basePath;
	/// <summary>
	/// With path "plugin" this becomes "plugin\SkypeImages" on Windows, so image names in the list
	/// are relative to that subfolder.
	/// </summary>
	private string imagesPath;
	/// <summary>
	/// Null until Initialize runs, so any member used before then throws NullReferenceException.
	/// </summary>
	private ZMSkypeImages images;

	internal static SkypeImageCache Instance
	{
		get { return instance; }
	}

	private SkypeImageCache()
	{
	}

	internal void Initialize(string path)
	{
		try
		{
			basePath = path;
			// The subfolder path is set before ReadInfo, so it stays valid even when reading fails
			// and the catch runs.
			imagesPath = Path.Combine(path, "SkypeImages");
			images = ZMSkypeImages.ReadInfo(basePath);
		}
		catch (Exception ex)
		{
			Trace.WriteLine(ex.Message);
			images = new ZMSkypeImages();
			// This write sits outside the try, so an exception here leaves Initialize; images is
			// already assigned by then.
			ZMSkypeImages.SaveInfo(basePath, images);
		}
	}

	internal void Save()
	{
		// Save failures are traced and thrown on, so the caller learns that settings were not
		// written.
		try
		{
			images.Save();
		}
		catch (Exception ex)
		{
			Trace.WriteLine(ex.Message);
			throw;
		}
	}

	/// <summary>
	/// Each numbered property opens the file at that position of arrOfImages; LoadImage26 needs at
	/// least 27 entries, or it throws an index exception.
	/// </summary>
	internal Image LoadImage0
	{
		// Image.FromFile keeps the file locked until the returned Image is disposed, so the caller
		// owns and must dispose it.
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[0].m_strSrc)); }
	}

	internal Image LoadImage1
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[1].m_strSrc)); }
	}

	internal Image LoadImage2
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[2].m_strSrc)); }
	}

	internal Image LoadImage3
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[3].m_strSrc)); }
	}

	internal Image LoadImage4
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[4].m_strSrc)); }
	}

	internal Image LoadImage5
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[5].m_strSrc)); }
	}

	internal Image LoadImage6
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[6].m_strSrc)); }
	}

	internal Image LoadImage7
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[7].m_strSrc)); }
	}

	internal Image LoadImage8
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[8].m_strSrc)); }
	}

	internal Image LoadImage9
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[9].m_strSrc)); }
	}

	internal Image LoadImage10
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[10].m_strSrc)); }
	}

	internal Image LoadImage11
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[11].m_strSrc)); }
	}

	internal Image LoadImage12
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[12].m_strSrc)); }
	}

	internal Image LoadImage13
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[13].m_strSrc)); }
	}

	internal Image LoadImage14
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[14].m_strSrc)); }
	}

	internal Image LoadImage15
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[15].m_strSrc)); }
	}

	internal Image LoadImage16
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[16].m_strSrc)); }
	}

	internal Image LoadImage17
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[17].m_strSrc)); }
	}

	internal Image LoadImage18
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[18].m_strSrc)); }
	}

	internal Image LoadImage19
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[19].m_strSrc)); }
	}

	internal Image LoadImage20
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[20].m_strSrc)); }
	}

	internal Image LoadImage21
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[21].m_strSrc)); }
	}

	internal Image LoadImage22
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[22].m_strSrc)); }
	}

	internal Image LoadImage23
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[23].m_strSrc)); }
	}

	internal Image LoadImage24
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[24].m_strSrc)); }
	}

	internal Image LoadImage25
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[25].m_strSrc)); }
	}

	internal Image LoadImage26
	{
		get { return Image.FromFile(Path.Combine(imagesPath, images.arrOfImages[26].m_strSrc)); }
	}

	internal Color HeaderColor
	{
		// The colour is converted again on each read, so changes made to images show up without
		// reloading.
		get { return images.HeaderColor.ToColor(); }
	}

	internal Color BackgroundColor
	{
		get { return images.BackgroundColor.ToColor(); }
	}
}
