namespace SolraVio.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolraVio.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _3d_20 {
            get {
                object obj = ResourceManager.GetObject("3d-20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap addDiagonal {
            get {
                object obj = ResourceManager.GetObject("addDiagonal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddHorizontalSegment {
            get {
                object obj = ResourceManager.GetObject("AddHorizontalSegment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddHorRafter_32 {
            get {
                object obj = ResourceManager.GetObject("AddHorRafter-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddMullion_32 {
            get {
                object obj = ResourceManager.GetObject("AddMullion_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap addMultiNode {
            get {
                object obj = ResourceManager.GetObject("addMultiNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap addNode {
            get {
                object obj = ResourceManager.GetObject("addNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddonInfillB_32 {
            get {
                object obj = ResourceManager.GetObject("AddonInfillB_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddRafter_32 {
            get {
                object obj = ResourceManager.GetObject("AddRafter-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddRafter_321 {
            get {
                object obj = ResourceManager.GetObject("AddRafter-321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddSash_32 {
            get {
                object obj = ResourceManager.GetObject("AddSash-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddTransom_32 {
            get {
                object obj = ResourceManager.GetObject("AddTransom_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddVerticalSegment_32 {
            get {
                object obj = ResourceManager.GetObject("AddVerticalSegment_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Telrivia_16 {
            get {
                object obj = ResourceManager.GetObject("Telrivia_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Approval_16 {
            get {
                object obj = ResourceManager.GetObject("Approval_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap back_View_24 {
            get {
                object obj = ResourceManager.GetObject("back-View-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bin_16 {
            get {
                object obj = ResourceManager.GetObject("bin-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bin_selected_16 {
            get {
                object obj = ResourceManager.GetObject("bin-selected-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap blue_porte_ouverte_32 {
            get {
                object obj = ResourceManager.GetObject("blue-porte-ouverte-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Bottom_View_24 {
            get {
                object obj = ResourceManager.GetObject("Bottom-View-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bt_EdgMovement {
            get {
                object obj = ResourceManager.GetObject("bt_EdgMovement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bt_slope {
            get {
                object obj = ResourceManager.GetObject("bt_slope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Cancel_16 {
            get {
                object obj = ResourceManager.GetObject("Cancel_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Create_Variant_Color_24 {
            get {
                object obj = ResourceManager.GetObject("Create_Variant_Color_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CreateVariant {
            get {
                object obj = ResourceManager.GetObject("CreateVariant", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap defaultInfill {
            get {
                object obj = ResourceManager.GetObject("defaultInfill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Degrees_32 {
            get {
                object obj = ResourceManager.GetObject("Degrees_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Delete_32 {
            get {
                object obj = ResourceManager.GetObject("Delete-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Depth_24 {
            get {
                object obj = ResourceManager.GetObject("Depth-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Depth_24_Ortho {
            get {
                object obj = ResourceManager.GetObject("Depth-24 Ortho", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DepthCurrent {
            get {
                object obj = ResourceManager.GetObject("DepthCurrent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DepthCurrentGrey {
            get {
                object obj = ResourceManager.GetObject("DepthCurrentGrey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DepthInner {
            get {
                object obj = ResourceManager.GetObject("DepthInner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DepthInnerGrey {
            get {
                object obj = ResourceManager.GetObject("DepthInnerGrey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dezoomer_24 {
            get {
                object obj = ResourceManager.GetObject("dezoomer-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dezoomer_241 {
            get {
                object obj = ResourceManager.GetObject("dezoomer-241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap edge_orientation_16 {
            get {
                object obj = ResourceManager.GetObject("edge_orientation-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgeAlignementTool {
            get {
                object obj = ResourceManager.GetObject("EdgeAlignementTool", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap edgeID_16 {
            get {
                object obj = ResourceManager.GetObject("edgeID-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap edgeNodeNumbering3 {
            get {
                object obj = ResourceManager.GetObject("edgeNodeNumbering3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgesColinearSelection_30 {
            get {
                object obj = ResourceManager.GetObject("EdgesColinearSelection-30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EdgesSelection_30 {
            get {
                object obj = ResourceManager.GetObject("EdgesSelection-30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edit_File_24 {
            get {
                object obj = ResourceManager.GetObject("Edit_File_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edit_File_Color_24 {
            get {
                object obj = ResourceManager.GetObject("Edit_File_Color_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edit_File_g_24 {
            get {
                object obj = ResourceManager.GetObject("Edit File_g_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EndEdgeNumbers {
            get {
                object obj = ResourceManager.GetObject("EndEdgeNumbers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_24 {
            get {
                object obj = ResourceManager.GetObject("Error_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Error_32 {
            get {
                object obj = ResourceManager.GetObject("Error_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Exclamation_Mark_24 {
            get {
                object obj = ResourceManager.GetObject("Exclamation_Mark_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap executeStatic {
            get {
                object obj = ResourceManager.GetObject("executeStatic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap eye_closed {
            get {
                object obj = ResourceManager.GetObject("eye_closed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap eye_open {
            get {
                object obj = ResourceManager.GetObject("eye.open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Flip_Horizontal_32 {
            get {
                object obj = ResourceManager.GetObject("Flip_Horizontal_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Flip_Horizontal_g_32 {
            get {
                object obj = ResourceManager.GetObject("Flip_Horizontal_g_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap flipClock {
            get {
                object obj = ResourceManager.GetObject("flipClock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap flipClockwise {
            get {
                object obj = ResourceManager.GetObject("flipClockwise", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ghost_16 {
            get {
                object obj = ResourceManager.GetObject("ghost_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlazingHeightWindow_32 {
            get {
                object obj = ResourceManager.GetObject("GlazingHeightWindow-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlazingWidthWindow_32 {
            get {
                object obj = ResourceManager.GetObject("GlazingWidthWindow-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap gloabl_dimensions_light_24 {
            get {
                object obj = ResourceManager.GetObject("gloabl-dimensions-light-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap global_dimensions_24 {
            get {
                object obj = ResourceManager.GetObject("global-dimensions-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Grid_24 {
            get {
                object obj = ResourceManager.GetObject("Grid-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap h_inside {
            get {
                object obj = ResourceManager.GetObject("h_inside", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap h_outside {
            get {
                object obj = ResourceManager.GetObject("h_outside", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap horizontalRunning {
            get {
                object obj = ResourceManager.GetObject("horizontalRunning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_1st_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_1st_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_collapse_arrow_16 {
            get {
                object obj = ResourceManager.GetObject("icons8-collapse-arrow-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_compress_32 {
            get {
                object obj = ResourceManager.GetObject("icons8_compress_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_design_32 {
            get {
                object obj = ResourceManager.GetObject("icons8_design_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_expand_32 {
            get {
                object obj = ResourceManager.GetObject("icons8_expand_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_expand_arrow_16 {
            get {
                object obj = ResourceManager.GetObject("icons8-expand-arrow-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_fenetre_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_fenetre_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_fleche_droite_20 {
            get {
                object obj = ResourceManager.GetObject("icons8-fleche-droite-20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_fleche_haut_20 {
            get {
                object obj = ResourceManager.GetObject("icons8-fleche-haut-20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_flip_horizontal_40 {
            get {
                object obj = ResourceManager.GetObject("icons8_flip_horizontal_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_flip_horizontal_rotated40 {
            get {
                object obj = ResourceManager.GetObject("icons8_flip_horizontal_rotated40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_flip_vertical_40 {
            get {
                object obj = ResourceManager.GetObject("icons8_flip_vertical_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_flip_vertical_rotated40 {
            get {
                object obj = ResourceManager.GetObject("icons8_flip_vertical_rotated40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_go_back_32 {
            get {
                object obj = ResourceManager.GetObject("icons8-go-back-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_hide_line_32 {
            get {
                object obj = ResourceManager.GetObject("icons8_hide_line_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_informatics_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_informatics_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_informatics_32 {
            get {
                object obj = ResourceManager.GetObject("icons8_informatics_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_line_40 {
            get {
                object obj = ResourceManager.GetObject("icons8_line_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_link_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_link_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_miroir_32 {
            get {
                object obj = ResourceManager.GetObject("icons8_miroir_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_normal_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_normal_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_perceuse_16 {
            get {
                object obj = ResourceManager.GetObject("icons8-perceuse-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_regle_20 {
            get {
                object obj = ResourceManager.GetObject("icons8-regle-20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_rotate_right_32 {
            get {
                object obj = ResourceManager.GetObject("icons8_rotate_right_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_show_line_32 {
            get {
                object obj = ResourceManager.GetObject("icons8_show_line_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_structure_en_arbre_16 {
            get {
                object obj = ResourceManager.GetObject("icons8-structure-en-arbre-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_surface_30 {
            get {
                object obj = ResourceManager.GetObject("icons8-surface-30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_zoom_in_30 {
            get {
                object obj = ResourceManager.GetObject("icons8_zoom_in_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_zoom_out_30 {
            get {
                object obj = ResourceManager.GetObject("icons8_zoom_out_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Import {
            get {
                object obj = ResourceManager.GetObject("Import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap infillComposition_16 {
            get {
                object obj = ResourceManager.GetObject("infillComposition-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap infillID_16 {
            get {
                object obj = ResourceManager.GetObject("infillID-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap infillIndicators_16 {
            get {
                object obj = ResourceManager.GetObject("infillIndicators_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap infillNoInfo_16 {
            get {
                object obj = ResourceManager.GetObject("infillNoInfo_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap infillThickness_16 {
            get {
                object obj = ResourceManager.GetObject("infillThickness-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap insertLineLoad {
            get {
                object obj = ResourceManager.GetObject("insertLineLoad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap insertPointLoad {
            get {
                object obj = ResourceManager.GetObject("insertPointLoad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap insertSingleSupport {
            get {
                object obj = ResourceManager.GetObject("insertSingleSupport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap insertSupportRow {
            get {
                object obj = ResourceManager.GetObject("insertSupportRow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap inter_dimensions_24 {
            get {
                object obj = ResourceManager.GetObject("inter-dimensions-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap inter_dimensions_light_24 {
            get {
                object obj = ResourceManager.GetObject("inter-dimensions-light-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LayerSelection_30 {
            get {
                object obj = ResourceManager.GetObject("LayerSelection-30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LayerSelection_301 {
            get {
                object obj = ResourceManager.GetObject("LayerSelection-301", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left {
            get {
                object obj = ResourceManager.GetObject("left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap lock_20 {
            get {
                object obj = ResourceManager.GetObject("lock_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap lock_24 {
            get {
                object obj = ResourceManager.GetObject("lock-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap lock_grey {
            get {
                object obj = ResourceManager.GetObject("lock-grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LockRotation_20 {
            get {
                object obj = ResourceManager.GetObject("LockRotation-20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LockRotation_20_grey {
            get {
                object obj = ResourceManager.GetObject("LockRotation_20_grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Message_24 {
            get {
                object obj = ResourceManager.GetObject("Message_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap New_Window_32 {
            get {
                object obj = ResourceManager.GetObject("New_Window_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Next_32 {
            get {
                object obj = ResourceManager.GetObject("Next-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Next_HD_32 {
            get {
                object obj = ResourceManager.GetObject("Next-HD-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Next_HD_alt_32 {
            get {
                object obj = ResourceManager.GetObject("Next-HD-alt-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Next_LORRETOR_32 {
            get {
                object obj = ResourceManager.GetObject("Next-LORRETOR-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Next_LORRETOR_HD_32 {
            get {
                object obj = ResourceManager.GetObject("Next-LORRETOR-HD-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap node_coordinates_32 {
            get {
                object obj = ResourceManager.GetObject("node-coordinates-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap node_translation_32 {
            get {
                object obj = ResourceManager.GetObject("node-translation-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap nodesAlignement_32 {
            get {
                object obj = ResourceManager.GetObject("nodesAlignement-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Ok_24 {
            get {
                object obj = ResourceManager.GetObject("Ok_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Ok_24_g {
            get {
                object obj = ResourceManager.GetObject("Ok_24_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Orthogonal_Views_24 {
            get {
                object obj = ResourceManager.GetObject("Orthogonal Views-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Orthogonal_Views_24_front {
            get {
                object obj = ResourceManager.GetObject("Orthogonal Views-24-front", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Orthogonal_Views_24_right {
            get {
                object obj = ResourceManager.GetObject("Orthogonal Views-24-right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Orthogonal_Views_24_up {
            get {
                object obj = ResourceManager.GetObject("Orthogonal Views-24-up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap padlock_20 {
            get {
                object obj = ResourceManager.GetObject("padlock_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap padlock_grey {
            get {
                object obj = ResourceManager.GetObject("padlock-grey", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PartList_32 {
            get {
                object obj = ResourceManager.GetObject("PartList_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PartList_Frame_16 {
            get {
                object obj = ResourceManager.GetObject("PartList_Frame_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PartList_Infill_16 {
            get {
                object obj = ResourceManager.GetObject("PartList_Infill_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PartList_Length_16 {
            get {
                object obj = ResourceManager.GetObject("PartList_Length_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PartList_Pane_16 {
            get {
                object obj = ResourceManager.GetObject("PartList_Pane_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PartList_Piece_16 {
            get {
                object obj = ResourceManager.GetObject("PartList_Piece_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap plus_16 {
            get {
                object obj = ResourceManager.GetObject("plus-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap plus_selected_16 {
            get {
                object obj = ResourceManager.GetObject("plus-selected-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LORRETOR_on_32 {
            get {
                object obj = ResourceManager.GetObject("LORRETOR-on-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Processor_24 {
            get {
                object obj = ResourceManager.GetObject("Processor_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap profile {
            get {
                object obj = ResourceManager.GetObject("profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap radialDistribution {
            get {
                object obj = ResourceManager.GetObject("radialDistribution", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RafterAmount_32 {
            get {
                object obj = ResourceManager.GetObject("RafterAmount_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RafterDistance_32 {
            get {
                object obj = ResourceManager.GetObject("RafterDistance_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RafterDistance2_32 {
            get {
                object obj = ResourceManager.GetObject("RafterDistance2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reactions_16 {
            get {
                object obj = ResourceManager.GetObject("reactions_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Redo_32 {
            get {
                object obj = ResourceManager.GetObject("Redo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reportStatic {
            get {
                object obj = ResourceManager.GetObject("reportStatic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap right {
            get {
                object obj = ResourceManager.GetObject("right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rotateNodeNumbering2 {
            get {
                object obj = ResourceManager.GetObject("rotateNodeNumbering2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rotateNodeNumbering2mirror {
            get {
                object obj = ResourceManager.GetObject("rotateNodeNumbering2mirror", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SashResize_32 {
            get {
                object obj = ResourceManager.GetObject("SashResize_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SaveView_32 {
            get {
                object obj = ResourceManager.GetObject("SaveView_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Select_All_32_Blue {
            get {
                object obj = ResourceManager.GetObject("Select All-32-Blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SelectAddonInfill_32 {
            get {
                object obj = ResourceManager.GetObject("SelectAddonInfill_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap settingsStatic {
            get {
                object obj = ResourceManager.GetObject("settingsStatic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap slideCamera {
            get {
                object obj = ResourceManager.GetObject("slideCamera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap standardCamera {
            get {
                object obj = ResourceManager.GetObject("standardCamera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Static {
            get {
                object obj = ResourceManager.GetObject("Static", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StaticResultView_32 {
            get {
                object obj = ResourceManager.GetObject("StaticResultView_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap switch_covface_node_32 {
            get {
                object obj = ResourceManager.GetObject("switch-covface-node-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Trash_24 {
            get {
                object obj = ResourceManager.GetObject("Trash_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Trash_32 {
            get {
                object obj = ResourceManager.GetObject("Trash_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Trash_g_24 {
            get {
                object obj = ResourceManager.GetObject("Trash-g-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap unlock_24 {
            get {
                object obj = ResourceManager.GetObject("unlock_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap up {
            get {
                object obj = ResourceManager.GetObject("up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap v_inside {
            get {
                object obj = ResourceManager.GetObject("v_inside", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap v_outside {
            get {
                object obj = ResourceManager.GetObject("v_outside", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap verticalRunning {
            get {
                object obj = ResourceManager.GetObject("verticalRunning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap View_Details_24 {
            get {
                object obj = ResourceManager.GetObject("View_Details_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap windDirectionPressure_32 {
            get {
                object obj = ResourceManager.GetObject("windDirectionPressure_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap windDirectionSide32 {
            get {
                object obj = ResourceManager.GetObject("windDirectionSide32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap windDirectionSuction_32 {
            get {
                object obj = ResourceManager.GetObject("windDirectionSuction_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WireframeHeightWindow_32 {
            get {
                object obj = ResourceManager.GetObject("WireframeHeightWindow-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WireframeWidthWindow_32 {
            get {
                object obj = ResourceManager.GetObject("WireframeWidthWindow-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource d&apos;image de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap zoomer_24 {
            get {
                object obj = ResourceManager.GetObject("zoomer-24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
