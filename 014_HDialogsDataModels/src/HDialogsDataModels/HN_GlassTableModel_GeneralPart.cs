using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace HDialogsDataModels

{
    /// <summary>
    /// Holds the general size, surface and deflection limits for the product. Only MinimumSurface,
    /// MaximumSurface and MaxLateralRatio notify bound screens on change.
    /// </summary>
    public class HN_GlassTableModel_GeneralPart : BRANEREN_GlassTableModel_GeneralPart
    {

        private Nullable<double> _maximumHeight;

        private Nullable<double> _maximumWidth;

        private Nullable<double> _minimumSurface;

        private Nullable<double> _maximumSurface;

        private double _maxLateralRatio;

        private int _step;

        private Nullable<double> _deflectionAbsolute;

        private Nullable<double> _deflectionRelative;

        private Nullable<bool> _SawpingDimention;

        /// <summary>
        /// Element XML : <li>Nom : MaximumHeight 
        /// </li> <li> Description : Définit la hauteur de calepinage en mm, maximum admissible par le fournisseur.</li>
        /// + <br />
        /// </summary>
        public virtual Nullable<double> MaximumHeight
        {
            get
            {
                return _maximumHeight;
            }
            set
            {
                _maximumHeight = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : MaximumWidth 
        /// </li> <li> Description : Définit la largeur de calepinage en mm, maximum admissible par le fournisseur.</li>
        /// + <br />
        /// </summary>
        public virtual Nullable<double> MaximumWidth
        {
            get
            {
                return _maximumWidth;
            }
            set
            {
                _maximumWidth = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : MinimumSurface 
        /// </li> <li> Description : Définit   la surface minimumen millimètre carrés, admissible par le fournisseur.</li>
        /// + <br />
        /// </summary>
        public virtual Nullable<double> MinimumSurface
        {
            get
            {
                return _minimumSurface;
            }
            set
            {
                // Nullable Equals treats two nulls as equal, so clearing an already null value
                // does nothing and raises no event.
                if (_minimumSurface.Equals(value))
                    return;
                // A null maximum means there is no upper bound, so any minimum passes. Example:
                // with a maximum of 500000, a minimum of 600000 throws and leaves the old value in
                // place.
                if (value.GetValueOrDefault() > _maximumSurface.GetValueOrDefault() && _maximumSurface != null)
                    throw new Exception("Minimum surface > Maximum surface");
                _minimumSurface = value;
                OnPropertyChanged("MinimumSurface");
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : MaximumSurface 
        /// </li> <li> Description : Définit la surface maximum en millmètre carrés, admissible par le fournisseur.</li>
        /// + <br />
        /// </summary>
        public virtual Nullable<double> MaximumSurface
        {
            get
            {
                return _maximumSurface;
            }
            set
            {
                if (_maximumSurface.Equals(value))
                    return;
                // A null maximum is always accepted. A null minimum reads as 0, so any negative
                // maximum throws even when no minimum is set.
                if (value != null && value.GetValueOrDefault() < _minimumSurface.GetValueOrDefault())
                    throw new Exception("Maximum surface < Minimum surface");
                _maximumSurface = value;
                OnPropertyChanged("MaximumSurface");
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : MaxLateralRatio 
        /// </li> <li> Description : Définit le rapport Hauteur/Largeur maximum admissible du produit
        /// + Correspond à une des <see cref="HN_DbIdExpressionTableModel"/>.
        /// + <br />
        /// </summary>
        public virtual double MaxLateralRatio
        {
            get
            {
                return _maxLateralRatio;
            }
            set
            {
                // Compares exactly, so any change however small raises the event. NaN never equals
                // itself, so assigning NaN again notifies again each time.
                if (value != _maxLateralRatio)
                {
                    _maxLateralRatio = value;
                    OnPropertyChanged("MaxLateralRatio");
                }
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : Step 
        /// </li> <li> Description : Définit le nombre de jours de fabrication.</li>
        /// + Correspond à une des <see cref="HN_DbIdExpressionTableModel"/>.
        /// + <br />
        /// </summary>
        public virtual int Step
        {
            get
            {
                return _step;
            }
            set
            {
                _step = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : DeflectionAbsolute 
        /// </li> <li> Description : Indique  la valeur en mm de la déflexion maximum admissible suivant une charge donnée ou une pression.
        /// C'est une valeur absolue.</li>
        /// + <br />
        /// </summary>
        public virtual Nullable<double> DeflectionAbsolute
        {
            get
            {
                return _deflectionAbsolute;
            }
            set
            {
                _deflectionAbsolute = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : DeflectionRelative 
        /// </li> <li> Description : Indique  la valeur en mm de la déflexion maximum admissible suivant une charge donnée ou une pression.
        /// C'est une valeur relative. Il faut battre la déflection en fonction du rapport L/n</li>
        /// + <br />
        /// </summary>
        public virtual Nullable<double> DeflectionRelative
        {
            get
            {
                return _deflectionRelative;
            }
            set
            {
                _deflectionRelative = value;
            }
        }

        /// <summary>
        /// Element XML : <li>Nom : SawpingDimention 
        /// </li> <li> Description : Indique que l'intercalaire remplace les 2 dimensions techniques de la vitrage technique </li>
        /// + <br />
        /// </summary>
        public virtual Nullable<bool> SawpingDimention
        {
            get
            {
                return _SawpingDimention;
            }
            set
            {
                _SawpingDimention = value;
            }
        }

        #region PropertyChanged implementation
        public virtual event PropertyChangedEventHandler PropertyChanged;
        public virtual int ArtSubType { get; set; }

        protected void OnPropertyChanged(string propertyName)
        {

            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
