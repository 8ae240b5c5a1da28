using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace HDialogsDataModels
{
    /// <summary>
    /// Holds the technical glass data edited in the dialog. Only Color raises PropertyChanged, so a
    /// screen bound to any other property here is not told when that property is set in code.
    /// </summary>
    public  class HN_GlassTableModel_TechnicalPart : BRANEREN_GlassTableModel_TechnicalPart
    {
        private BRANEREN_SolarFactorUwModel _solarFactorModel;

        private bool _isLowEmmision;

        private bool _isBreathingGlass;

        private int _armourClass;

        private int _spacerType;

        private double _groove;

        private HN_DbIdExpressionModel _surfaceFinish;

        private HN_DbIDModel _colorId;

        private Color _color;

        private bool _useColorId;

        private bool _useSurfaceFinish;
        
        /// <summary>
        /// Field XML element:<ul>
        /// <li>Nom : SolarFactorLuMode</li>
        /// <li>Description : Indique le type de mode facteur solaire Lu </li>
        /// <li>Valeurs :</li>
        /// <ul>
        /// <li>1 : provenance l'intercalaire</li>
        /// <li>2 : provenance de l'onglet verre technique (en cours)</li>
        /// </ul>
        /// </ul>
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual BRANEREN_SolarFactorUwModel SolarFactorUw
        {
            get
            {
                return _solarFactorModel;
            }
            set
            {
                _solarFactorModel = value;
            }
        }

        /// <summary>
        /// Field XML element:<ul>
        /// <li>Nom : IsLowEmmissiveness</li>
        /// <li>Description : Indique si on prend ou pas en compte la basse émissivité </li>
        /// </ul>
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual bool IsLowEmmision
        {
            get
            {
                return _isLowEmmision;
            }
            set
            {
                _isLowEmmision = value;
            }
        }

        /// <summary>
        /// Field XML element:<ul>
        /// <li>Nom : IsBreathingGlass</li>
        /// <li>Description : Indique si on prend ou pas en compte le glass breathing </li>
        /// </ul>
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual bool IsBreathingGlass
        {
            get
            {
                return _isBreathingGlass;
            }
            set
            {
                _isBreathingGlass = value;
            }
        }

        /// <summary>
        /// Field XML element:<ul>
        /// <li>Nom : ArmourClass</li>
        /// <li>Description : Indique la classe d'athlétisme </li>
        /// </ul>
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual int ArmourClass
        {
            get
            {
                return _armourClass;
            }
            set
            {
                _armourClass = value;
            }
        }

        /// <summary>
        /// Field XML element:<ul>
        /// <li>Nom : SpacerType</li>
        /// <li>Description : Indique le type d'intercalaire : </li>
        /// <li>Valeurs :</li>
        /// <ul>
        /// <li>1 : Aluminium</li>
        /// <li>2 : Inox</li>
        /// </ul>
        /// </ul>
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual int SpacerType
        {
            get
            {
                return _spacerType;
            }
            set
            {
                _spacerType = value;
            }
        }

        /// <summary>
        /// Field XML element:<ul>
        /// <li>Nom : Groove</li>
        /// <li>Description : Indique la rainure (en mm) à intégrer dans le plan </li>
        /// </ul>
        /// + <br />
        /// Field DB Column : Null
        /// </summary>
        public virtual double Groove
        {
            get
            {
                return _groove;
            }
            set
            {
                _groove = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : SurfaceFinish
        /// </li> <li>Description : Définit une ID étant soit une finition de surface soit un code expression1.</li>
        /// + Correspond à une des <see cref="HN_DbIdExpressionTableModel"/>.
        /// </summary>
        public virtual HN_DbIdExpressionModel SurfaceFinish
        {
            get
            {
                return _surfaceFinish;
            }
            set
            {
                _surfaceFinish = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : ColorID
        /// </li> <li>Description : Définit une ID correspondant à un résultat de calcul de l'unité de re définissant la couleur.</li>
        /// + Correspond à une des <see cref="HN_DbIdExpressionTableModel"/>.
        /// + <br />
        /// </summary>
        public virtual HN_DbIDModel ColorId
        {
            get
            {
                return _colorId;
            }
            set
            {
                _colorId = value;
            }
        }

        public virtual Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                // Setting the same colour again returns here, so handlers run only on a real
                // change. Color equality compares name as well as ARGB, so a named colour and an
                // ARGB colour with the same value count as different.
                if (_color == value)
                    return;
                _color = value;
                OnPropertyChanged("Color");
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : UseColorId
        /// </li> <li>Description : Precise si l'intercalaire prendra la Color ID en consideration ou
        /// juste la finition de la surface.
        /// </li> <li>Type: bool</li> + <br />
        /// Valeurs : <ul>
        /// <li>True : Parametre Produit modifiable uniquement si Parametre Gestion = Aluminium.</li>
        /// <li>False : Parametre Produit non modifiable.</li></ul>
        ///Element DB Colonne: Null
        /// </summary>
        public virtual bool UseColorId
        {
            get
            {
                return _useColorId;
            }
            set
            {
                // UseColorId and UseSurfaceFinish cannot both be true. Turning one on first turns
                // the other off, while turning either off leaves the other unchanged, so both may
                // be false.
                if (value == true)
                {
                    // This runs through the UseSurfaceFinish setter. Its own branch fires only for
                    // true, so passing false here cannot loop back into UseColorId.
                    UseSurfaceFinish = false;
                }
                _useColorId = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : UseSurfaceFinish
        /// </li> <li>Description : Precise is l'intercalaire prendra la Surface finish en consideration ou
        /// juste la couleur.
        /// </li> <li>Type: bool</li> + <br />
        /// Valeurs : <ul>
        /// <li>True : alors la Couleur capot de l'ensemble menuiserie, est identique au parametre
        /// Verre, sinon couleur specifique.</li>
        /// <li>False : Parametre Produit non modifiable.</li></ul>
        ///Element DB Colonne: Null
        /// </summary>
        public virtual bool UseSurfaceFinish
        {
            get
            {
                return _useSurfaceFinish;
            }
            set
            {
                // The mirror of UseColorId. Keep the two setters symmetric, or the exclusive
                // choice will fail in one direction.
                if (value == true)
                {
                    // Setting false cannot call back into UseSurfaceFinish, so the recursion stops
                    // after one step.
                    UseColorId = false;
                }
                _useSurfaceFinish = value;
            }
        }

        #region PropertyChanged implementation
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public virtual HN_GlassExtraInfoModel GlassExtraInfo { get; set; }

        protected void OnPropertyChanged(string propertyName)
        {

            // The null-conditional call skips raising the event when nothing is subscribed. It
            // reads the delegate once, so a handler removed meanwhile does not cause a null call.
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
