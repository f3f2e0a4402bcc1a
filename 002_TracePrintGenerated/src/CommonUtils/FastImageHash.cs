using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace CommonUtils
{
	/// <summary>
	/// Produce hash code based on SHA-1 from the specified Bitmap.
	/// </summary>
	public class FastImageHash
	{
		/// <summary>
		/// Shared by all instances, so GetHash must not run on several threads at once.
		/// </summary>
		private static SHA1Managed sha = new SHA1Managed();
		/// <summary>
		/// Get current bitmap object instance or set new bitmap.
		/// </summary>
		public Bitmap Bitmap
		{
			get
			{
				return m_bitmap;
			}
			set
			{
				// Only a new reference triggers rehashing. Reassigning the same bitmap after
				// editing its pixels keeps the old hash.
				bool changed = (m_bitmap != value);
				m_bitmap = value;
				if(m_bitmap != null)
				{
					if(changed) {
						hash = GetHash();
					}
				}
				else
				{
					hash = 0;
				}
			}
		}
		private Bitmap m_bitmap;
		private int hash;
		/// <summary>
		/// Construct class instance.
		/// </summary>
		/// <param name="bitmap">An instance of the Bitmap</param>
		public FastImageHash(Bitmap bitmap)
		{
			hash = 0;
			Bitmap = bitmap;
		}
		private delegate void CopyBytesDelegate();
		unsafe void CopyBytesBPP8()
		{
			c.byteArray[c.byteOffset++] = c.ptr[c.offset++];
		}
		unsafe void CopyBytesBPP24()
		{
			c.byteArray[c.byteOffset++] = c.ptr[c.offset++];
			c.byteArray[c.byteOffset++] = c.ptr[c.offset++];
			c.byteArray[c.byteOffset++] = c.ptr[c.offset++];
		}
		unsafe void CopyBytesBPP32()
		{
			c.byteArray[c.byteOffset++] = c.ptr[c.offset++];
			c.byteArray[c.byteOffset++] = c.ptr[c.offset++];
			c.byteArray[c.byteOffset++] = c.ptr[c.offset++];
			c.byteArray[c.byteOffset++] = c.ptr[c.offset++];//Don't care about alpha channel value
		}
		private struct GetHashContainer
		{
			public unsafe byte* ptr;
			public int offset;
			public byte[] byteArray;
			public int byteOffset;
		}
		GetHashContainer c;
		private unsafe int GetHash()
		{
			Rectangle rect = new Rectangle(0, 0, m_bitmap.Width, m_bitmap.Height);
			BitmapData bmp = m_bitmap.LockBits(rect, ImageLockMode.ReadOnly, m_bitmap.PixelFormat);
			// Bytes per pixel come from the pixel format, e.g. 24 bits per pixel gives 3.
			// Formats below one byte per pixel give 0, e.g. 1-bit.
			int bpp = Image.GetPixelFormatSize(bmp.PixelFormat) / 8;
			CopyBytesDelegate copy_delegate = null;
			switch(bpp)
			{
				case 0:
					m_bitmap.UnlockBits(bmp);
					throw new NullReferenceException("Bits per Pixel coudn't be 0!");
				case 1:
					copy_delegate = CopyBytesBPP8;
					break;
				case 3:
					copy_delegate = CopyBytesBPP24;
					break;
				case 4:
					copy_delegate = CopyBytesBPP32;
					break;
				default:
					m_bitmap.UnlockBits(bmp);
					throw new Exception("Unsupported bitmap BPP!");
			}
			// Samples the diagonal only: x and y step together and wrap independently, giving
			// max(width, height) pixels. A 4x2 image samples (0,0), (1,1), (2,0) and (3,1); other
			// pixels do not affect the hash.
			int N = Math.Max(m_bitmap.Height, bmp.Width);
			c.byteArray = new byte[N * bpp];
			c.byteOffset = 0;

			int x = 0;
			int y = 0;
			c.ptr = (byte*)bmp.Scan0.ToPointer();
			for(int j = 0; j < N; j++)
			{
				if(x >= bmp.Width)
				{
					x = 0;
				}
				if(y >= bmp.Height)
				{
					y = 0;
				}
				c.offset = y * bmp.Stride + x * bpp;
				copy_delegate();
				x++;
				y++;
			}
			m_bitmap.UnlockBits(bmp);
			byte[] hash_bytes = sha.ComputeHash(c.byteArray);
			c.byteArray = null;

			return ShaToInt(hash_bytes);
		}
		/// <summary>
		/// Folds the 20 SHA-1 bytes into one int. Each group of five is XORed into one byte, with
		/// the first group lowest. The top group can make the result negative.
		/// </summary>
		int ShaToInt(byte[] arrayHash)
		{
			int code =	arrayHash[0]  ^ arrayHash[1]  ^ arrayHash[2]  ^ arrayHash[3]  ^ arrayHash[4]      |
						(arrayHash[5] ^ arrayHash[6]  ^ arrayHash[7]  ^ arrayHash[8]  ^ arrayHash[9])  << 8  |
						(arrayHash[10] ^ arrayHash[11] ^ arrayHash[12] ^ arrayHash[13] ^ arrayHash[14])  << 16 |
						(arrayHash[15] ^ arrayHash[16] ^ arrayHash[17] ^ arrayHash[18] ^ arrayHash[19])  << 24;
			return code;
		}
		/// <summary>
		/// Get current instance hash code.
		/// </summary>
		/// <returns>Hash code as signed integer</returns>
		public override int GetHashCode()
		{
			// A stored hash of 0 cannot be told apart from "not computed", so an image whose hash
			// is 0 is rehashed on every call.
			if (
				hash == 0 &&
				m_bitmap != null
			)
			{
				hash = GetHash();
			}
			return hash;
		}
	}
}
