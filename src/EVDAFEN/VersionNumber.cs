/*
 * Holds a version as four settable integers, major, minor, revision and build, each zero until
 * set.
 */
using System;

namespace EVDAFEN
{
	public class VersionNumber
	{
		public int Major
		{
			get;
			set;
		}
		
		public int Minor
		{
			get;
			set;
		}
		
		public int Revision
		{
			get;
			set;
		}
		
		public int Build
		{
			get;
			set;
		}
	}
}
