// Stands in for Unity's engine: Quaternion, a holder of its four values, and Euler, which builds one
// from angles in degrees; no other rotation maths.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			double half = Math.PI / 360.0;
			float cx = (float)Math.Cos (x * half), sx = (float)Math.Sin (x * half);
			float cy = (float)Math.Cos (y * half), sy = (float)Math.Sin (y * half);
			float cz = (float)Math.Cos (z * half), sz = (float)Math.Sin (z * half);
			return new Quaternion (cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}
	}
}
