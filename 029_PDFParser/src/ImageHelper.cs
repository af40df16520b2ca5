/*
 * Converts an image held in a memory stream into a new PNG stream, returning null for null input
 * or any failure.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PDF.Parser.Interfaces;

namespace PDF.Parser
{
	public class ImageHelper : IImageHelper
	{
		public MemoryStream BmptoPng(MemoryStream tmp)
		{
			try
			{
				if (tmp == null)
				{
					return null;
				}
				using (Image im = Image.FromStream(tmp))
				{
					MemoryStream ms = new MemoryStream();
					im.Save(ms, ImageFormat.Png);
					// The returned stream is left positioned at its end.
					return ms;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
