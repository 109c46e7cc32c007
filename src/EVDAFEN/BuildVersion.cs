/*
 * Holds the program's build version as one static VersionNumber for callers to read.
 */
using System;

namespace EVDAFEN
{
	public abstract class BuildVersion 
	{
		protected BuildVersion()
		{
		}

		public static readonly VersionNumber Version = new VersionNumber { Major = 1, Minor = 4, Revision = 16, Build = 6131046 };
	}
}
