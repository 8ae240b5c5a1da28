/*
 * Builds random world matrices for debugging from one shared Random: a rotation about X, Y and Z,
 * each below a quarter turn, combined with a random translation.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

using System;

namespace Kernel.dotnet.MathUtils
{
	public static class DebugTools
	{
		private static Random rnd = new Random();
		/// <summary>
		/// NextDouble lies in [0, 1), so the result lies in [0, scale); for example, a scale of 10
		/// gives values from 0 up to, but not including, 10.
		/// </summary>
		private static float RandomFloat(float scale = 1.0f)
		{
			return ((float)rnd.NextDouble()) * scale;
		}

		public static Matrix4F GetRandomWorldMatrix(float maxDistance)
		{
			var rotate =
				Matrix4F.CreateRotationX(RandomFloat( (float) (Math.PI / 2.0)))
				* Matrix4F.CreateRotationY(RandomFloat( (float) (Math.PI / 2.0)))
				* Matrix4F.CreateRotationZ(RandomFloat( (float) (Math.PI / 2.0)));

			// Each offset lies in [0, maxDistance) on every axis.
			var translate = Matrix4F.CreateTranslation
				(RandomFloat(maxDistance)
				, RandomFloat(maxDistance)
				, RandomFloat(maxDistance)
				);

			return rotate * translate;
		}
	}
}
