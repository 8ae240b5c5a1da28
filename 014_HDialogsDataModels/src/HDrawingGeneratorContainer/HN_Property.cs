using HDrawingGeneratorContainer.Presentation;
using Presentation.Winforms.Translation;
using System.ComponentModel;

namespace HDrawingGeneratorContainer
{
    /// <summary>
    /// Property for the property converter
    /// </summary>
    public class HN_Property : GlobalizedObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Validates the rotation
        /// </summary>
        /// <param name="rotation"></param>
        public unsafe void ValidateRotation(double* rotation)
        {
            // This brings the angle into the open range -360 to 360 in steps of 360 and keeps its
            // sign: 725 becomes 5, -400 becomes -40, 360 becomes 0. The remainder takes all full
            // turns at once, so an infinite angle becomes NaN. NaN is left unchanged because both
            // comparisons are false.
            if (*rotation >= 360)
            {
                *rotation = *rotation % 360;
            }
            else if (*rotation <= -360)
            {
                *rotation = *rotation % 360;
            }
        }

        /// <summary>
        /// Name of the kind of item the property edits; the editor lists the selected kinds by it.
        /// </summary>
        public virtual string GetPropertyName()
        {
            return string.Empty;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event to notify the change of a property
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// On Property Changed
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so that a subscriber removed between the check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }



        
        #endregion
    }
}
