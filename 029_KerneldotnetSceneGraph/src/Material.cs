/*
 * Holds an element's surface colours as public fields; the shorter constructors chain to the
 * four-argument one, filling in white diffuse, alpha 1, black specular and zero shininess.
 */
namespace Kernel.dotnet.SceneGraph
{
	using GlmSharp;

	/// <summary>Surface colours of an element: diffuse and specular colour, opacity and shininess.</summary>
	public class Material
	{
		public vec3 DiffuseColor;
		public vec3 SpecularColor;
		public float Alpha = 1f;
		public float Shininess;

		public Material() : this(new vec3(1f, 1f, 1f))
		{
		}

		public Material(vec3 diffuse) : this(diffuse, 1f)
		{
		}

		public Material(vec3 diffuse, float alpha) : this(alpha, diffuse, new vec3(0f, 0f, 0f), 0f)
		{
		}

		public Material(float alpha, vec3 diffuse, vec3 specular, float shininess)
		{
			Alpha = alpha;
			DiffuseColor = diffuse;
			SpecularColor = specular;
			Shininess = shininess;
			// Every constructor chain ends here, so ShininessStrength starts at 1 whatever the
			// arguments.
			ShininessStrength = 1f;
		}

		public float ShininessStrength { get; set; }
	}
}
