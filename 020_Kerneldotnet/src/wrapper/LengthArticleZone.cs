/*
 * Wraps a native length article zone. Most of its properties are read from the zone's lasext
 * object. Every getter except Index first asks the zone for its lasext and returns 0 or false when
 * it is null, so a zone without lasext reads as empty and no null is passed on. The lasext is
 * fetched again for each access and never cached.
 */
using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// A length article zone of a rod
    /// </summary>
    [ContextClass(TranslateID = 404, DefaultLabel = "Length Article Zone")]
    public partial class LengthArticleZone : Kernel.dotnet.LengthArticleZoneHandle
    {
        public unsafe LengthArticleZone(H_LengthArticleZone* t) : base(t) { }
        /// <summary>
        /// Index of the length article zone
        /// </summary>
        [ContextProperty(TranslateID = 407, DefaultLabel = "Index")]
        public unsafe int Index => Module1.u_cli_length_article_zone_get_index(pointer);

        /// <summary>
        /// Quantity of the length article
        /// </summary>
        [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
        public unsafe int Quantity {
            get {
                // With no lasext the zone reports a quantity of 0, not an error.
                if (Module1.u_cli_length_article_zone_lasext(pointer) == null) {
                    return 0;
                }

                // The lasext is requested a second time here, not reused from the check above; the
                // result is its bar count.
                return Module1.u_cli_lasext_get_number_of_bars(Module1.u_cli_length_article_zone_lasext(pointer));
            }
        }

        /// <summary>
        /// Determines whether the l.a.z is overlapping right
        /// </summary>
        [ContextProperty(TranslateID = 408, DefaultLabel = "Is overlapping right?")]
        public unsafe bool IsOverlappingRight {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                // The overlapping flag is read from the zone itself, but a zone without lasext
                // still reports false.
                if (Module1.u_cli_length_article_zone_lasext(pointer) == null) {
                    return false;
                }

                // u_cli_get_flag must return exactly 1 for true; any other value, 0 included,
                // means false.
                return Module1.u_cli_get_flag(Module1.u_cli_length_article_zone_get_overlapping_right(pointer)) == 1;
            }
        }

        /// <summary>
        /// Determines whether the L.A.Z is overlapping left
        /// </summary>
        [ContextProperty(TranslateID = 409, DefaultLabel = "Is overlapping left?")]
        public unsafe bool IsOverlappingLeft {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Same guard as for the right side: if lasext is null, the flag is never read.
                if (Module1.u_cli_length_article_zone_lasext(pointer) == null) {
                    return false;
                }

                // The left flag uses the same exact-1 test as the right flag.
                return Module1.u_cli_get_flag(Module1.u_cli_length_article_zone_get_overlapping_left(pointer)) == 1;
            }
        }

        /// <summary>
        /// The perimeter of the L.A.Z
        /// </summary>
        [ContextProperty(TranslateID = 410, DefaultLabel = "Perimeter")]
        public unsafe int Perimeter {
            get {
                // A missing lasext gives 0, the same result as a real zero perimeter.
                if (Module1.u_cli_length_article_zone_lasext(pointer) == null) {
                    return 0;
                }

                return Module1.u_cli_lasext_get_perimeter(Module1.u_cli_length_article_zone_lasext(pointer));
            }
        }

        /// <summary>
        /// The mechanical perimeter of the L.A.Z
        /// </summary>
        [ContextProperty(TranslateID = 411, DefaultLabel = "Perimeter (Mechanical)")]
        public unsafe int PerimeterMechanical {
            get {
                if (Module1.u_cli_length_article_zone_lasext(pointer) == null) {
                    return 0;
                }

                // The mechanical perimeter is read from the same lasext as Perimeter and follows
                // the same null-to-0 rule.
                return Module1.u_cli_lasext_get_mechanical_perimeter(Module1.u_cli_length_article_zone_lasext(pointer));
            }
        }

        /// <summary>
        /// Determines whether the zone is aluminium
        /// </summary>
        [ContextProperty(TranslateID = 412, DefaultLabel = "Is aluminium?")]
        public unsafe bool IsAluminium {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                if (Module1.u_cli_length_article_zone_lasext(pointer) == null) {
                    return false;
                }

                // Here the flag comes from the lasext, unlike the overlapping flags, and again
                // only an exact 1 gives true.
                return Module1.u_cli_get_flag(Module1.u_cli_lasext_get_aluminium(Module1.u_cli_length_article_zone_lasext(pointer))) == 1;
            }
        }
    }
}
