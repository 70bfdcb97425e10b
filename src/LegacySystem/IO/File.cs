/*
 * Declares an empty class that holds no state and has only a parameterless constructor.
 */
using System;
using System.IO;
using System.Text;

namespace LegacySystem.IO
{
	public class File
	{
		public File ()
		{
		}
	}
}
