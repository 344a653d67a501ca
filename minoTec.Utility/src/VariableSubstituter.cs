/*
 * Expands <%Name%> placeholders with the current user, machine, domain, local date and time.
 * ProcessStringWithImageInfo also expands an image's name and size, and unknown tokens stay as
 * written.
 */
using System;

using minoTec.Interface;

namespace minoTec.Utility
{
	public class VariableSubstituter
	{

		public static string ProcessString(string text)
		{
			if(string.IsNullOrWhiteSpace(text))
				return text;
			
			text = text.Replace("<%UserName%>", Environment.UserName);
			text = text.Replace("<%MachineName%>", Environment.MachineName);
			text = text.Replace("<%DomainName%>", Environment.UserDomainName);
			
			// Read once, so the date, time and combined tokens in one call all show the same
			// instant. "hh:mm:ss tt" is a 12-hour clock with the culture's AM/PM designator, for
			// example 03:07:09 PM.
			DateTime dt = DateTime.Now;
			
			if(text.Contains("<%CurrentDate%>"))
			{
				string s = dt.ToShortDateString();
				text = text.Replace("<%CurrentDate%>", s);
			}
			
			if(text.Contains("<%CurrentTime%>"))
			{
				string s = dt.ToString("hh:mm:ss tt");
				text = text.Replace("<%CurrentTime%>", s);
			}
			
			if(text.Contains("<%CurrentDateTime%>"))
			{
				string s = string.Format("{0} {1}", dt.ToShortDateString(), dt.ToString("hh:mm:ss tt"));
				text = text.Replace("<%CurrentDateTime%>", s);
			}
			
			return text;
		}
		
		public static string ProcessStringWithImageInfo(string text, ImageFileInfo imageInfo)
		{
			text = ProcessString(text);
			if(imageInfo != null)
			{
				text = text.Replace("<%ImageName%>", imageInfo.ImageName);
				if(text.Contains("<%ImageSize%>"))
				{
					string s = string.Format("{0} × {1}", imageInfo.Width, imageInfo.Height);
					text = text.Replace("<%ImageSize%>", s);
				}
			}
			
			return text;
		}
		
		/// <summary>
		/// True for any text containing "&lt;%", whether or not it forms a known token.
		/// </summary>
		public static bool ContainPossibleVariable(string text)
		{
			if(string.IsNullOrWhiteSpace(text))
				return false;
			
			return text.Contains("<%");
		}
	}
}
