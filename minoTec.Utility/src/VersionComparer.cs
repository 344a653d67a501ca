using System;

namespace minoTec.Utility
{
	public static class VersionComparer
	{
		public static int CompareVersions(Version data0, Version data1)
		{
			if(data0 == null || data1 == null)
				return -1;

			if(data0.Major < data1.Major)
				return -1;
			
			if(data0.Major == data1.Major
			   && data0.Minor < data1.Minor)
				return -1;
			
			if(data0.Major == data1.Major
			   && data0.Minor == data1.Minor
			   && data0.Build < data1.Build)
				return -1;

			if(data0.Major == data1.Major
			   && data0.Minor == data1.Minor
			   && data0.Build == data1.Build)
				return 0;
			
			return 1;
		}
	}
}
