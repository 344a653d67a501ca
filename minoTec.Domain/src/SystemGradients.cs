/*
 * Builds the fixed gallery of gradients shipped with the product, creating a new list and new
 * items on each call. Each entry is a GradientGalleryItem whose name comes from the resource
 * strings. Its Data gets a starting color, an ending color and optional stops at positions between
 * them. Some entries also set an angle, a radial type and offsets. The list order is the order of
 * the Add calls, from Rainbow to the round two-toned red.
 */
using System.Collections.Generic;

using minoTec.Interface;
using minoTec.Domain.Properties; 


namespace minoTec.Domain
{
	/// <summary>
	/// This builds a galery that is shipped with the product.
	/// </summary>
	internal class SystemGradients
	{
		public static List<GradientGalleryItem> GetSystemGradients()
		{
			List<GradientGalleryItem> gradients = new List<GradientGalleryItem>();
			GradientGalleryItem item;

					
			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Rainbow;
			// Three stops at 25, 50 and 75 sit between the starting and ending colors, giving five
			// colors in all.
			item.Data.StartingColor = new SimpleColor(0xFF, 0x33, 0x99);
			item.Data.AddGradientStop(new SimpleColor(0xFF, 0x66, 0x33), 25);
			item.Data.AddGradientStop(new SimpleColor(0xFF, 0xFF, 0x00), 50);
			item.Data.AddGradientStop(new SimpleColor(0x01, 0xA7, 0x8F), 75);
			item.Data.EndingColor = new SimpleColor(0x33, 0x66, 0xFF);
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Sunset;
			// This entry has two colors and no stops, so the blend runs directly from start to
			// end.
			item.Data.StartingColor = new SimpleColor(253, 129, 13);
			item.Data.EndingColor = new SimpleColor(255, 0, 0);
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Ocean;
			item.Data.StartingColor = new SimpleColor(0x03, 0xD4, 0xA8);
			// This entry has stops at 25 and 75 only, so the span between them blends directly
			// with no middle stop.
			item.Data.AddGradientStop(new SimpleColor(33, 214, 224), 25);
			item.Data.AddGradientStop(new SimpleColor(0, 135, 230), 75);
			item.Data.EndingColor = new SimpleColor(0, 92, 191);
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Moss;
			item.Data.StartingColor = new SimpleColor(0xDD, 0xEB, 0xCF);
			item.Data.AddGradientStop(new SimpleColor(0x9C, 0xB8, 0x6E), 50);
			item.Data.EndingColor = new SimpleColor(0x15, 0x6B, 0x13);
			gradients.Add(item);
			
			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Orca;
			item.Data.StartingColor = new SimpleColor(0x00, 0x26, 0x78);
			item.Data.EndingColor = new SimpleColor(0x3F, 0x7D, 0x78);
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Sirens;
			item.Data.StartingColor = new SimpleColor(0xFF, 0x00, 0x00);
			item.Data.EndingColor = new SimpleColor(0x00, 0x00, 0xFF);
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Gold;
			// Start and end are the same color with a single stop at 50, so the gradient mirrors
			// around its midpoint. Cyan and Silver below follow the same pattern.
			item.Data.StartingColor = new SimpleColor(0xD2, 0x94, 0x00);
			item.Data.AddGradientStop(new SimpleColor(0xFF, 0xFE, 0xFE), 50);
			item.Data.EndingColor = new SimpleColor(0xD2, 0x94, 0x00);
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Cyan;
			item.Data.StartingColor = new SimpleColor(0x00, 0xAF, 0xEF);
			item.Data.AddGradientStop(new SimpleColor(0xFE, 0xFE, 0xFE), 50);
			item.Data.EndingColor = new SimpleColor(0x00, 0xAF, 0xEF);
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_Silver;
			item.Data.StartingColor = new SimpleColor(0x84, 0x84, 0x84);
			item.Data.AddGradientStop(new SimpleColor(0xFF, 0xFE, 0xFE), 50);
			item.Data.EndingColor = new SimpleColor(0x84, 0x84, 0x84);
			gradients.Add(item);
			
			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_TwoTonedRed;
			item.Data.StartingColor = new SimpleColor(0xFC, 0xBA, 0xBA);
			// Stops at 49.9 and 50 are only 0.1 apart, so the blend between them is almost a hard
			// edge that splits the fill into two tones.
			item.Data.AddGradientStop(new SimpleColor(0xDD, 0x44, 0x44), 49.9);
			item.Data.AddGradientStop(new SimpleColor(0xD4, 0x00, 0x00), 50);
			item.Data.EndingColor = new SimpleColor(0xEC, 0x00, 0x00);
			// Angle is set to 90 for this entry and the three two-toned entries after it, while
			// earlier entries keep Data's default angle.
			item.Data.Angle = 90;
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_TwoTonedGreen;
			item.Data.StartingColor = new SimpleColor(0xDB, 0xFA, 0xDE);
			item.Data.AddGradientStop(new SimpleColor(0xB8, 0xF5, 0xBE), 49.9);
			item.Data.AddGradientStop(new SimpleColor(0x75, 0xED, 0x7F), 50);
			item.Data.EndingColor = new SimpleColor(0x94, 0xF1, 0x89);
			item.Data.Angle = 90;
			gradients.Add(item);

			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_TwoTonedSilver;
			item.Data.StartingColor = new SimpleColor(0xFB, 0xFB, 0xFB);
			item.Data.AddGradientStop(new SimpleColor(0xF9, 0xF9, 0xF9), 49.9);
			item.Data.AddGradientStop(new SimpleColor(0xED, 0xED, 0xED), 50);
			item.Data.EndingColor = new SimpleColor(0xE4, 0xE4, 0xE4);
			item.Data.Angle = 90;
			gradients.Add(item);
			
			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_TwoTonedBrown;
			item.Data.StartingColor = new SimpleColor(0xFF, 0xFB, 0xED);
			item.Data.AddGradientStop(new SimpleColor(0xFF, 0xF3, 0xCF), 49.9);
			item.Data.AddGradientStop(new SimpleColor(0xFF, 0xEC, 0xB5), 50);
			item.Data.EndingColor = new SimpleColor(0xFF, 0xEC, 0xB5);
			item.Data.Angle = 90;
			gradients.Add(item);

			
			item = new GradientGalleryItem();
			item.Name = Resources.SystemGradients_TwoTonedRedRound;
			// Radial instead of linear, with the near-hard step at 37.2 and 37.6. The start, stop
			// and end colors run in reverse order compared with the linear two-toned red.
			item.Data.GradientType = GradientType.Radial;
			item.Data.StartingColor = new SimpleColor(236, 0, 0);
			item.Data.AddGradientStop(new SimpleColor(0xD4, 0x00, 0x00), 37.2);
			item.Data.AddGradientStop(new SimpleColor(0xDD, 0x44, 0x44), 37.6);
			item.Data.EndingColor = new SimpleColor(0xFC, 0xBA, 0xBA);
			item.Data.HorizontalOffset = 0;
			// A VerticalOffset of -80 shifts the radial center vertically, while the horizontal
			// offset stays 0.
			item.Data.VerticalOffset = -80;
			gradients.Add(item);
			
			return gradients;
		}
	}
}
