/*
 * Holds one support's distance, type, ID and reaction range as plain settable values with no
 * native pointer behind them; the reaction properties carry the same labels and translate IDs as
 * the beam's reaction results.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1138, DefaultLabel = "Static Support Row")]
    public class StaticSupportRow
    {
        /// <summary>
        /// All fields start at zero, and the type at its zero value, until a caller sets them.
        /// </summary>
        private double _distance;
        private StaticSupportType _type;
        private int _id;
        private double _reactionXMin;
        private double _reactionXMax;
        private double _reactionYMin;
        private double _reactionYMax;
    
        [ContextProperty(TranslateID = 177, DefaultLabel = "Distance")]
        public double Distance { get { return _distance; } set { _distance = value; } }
    
        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public StaticSupportType Type { get { return _type; } set { _type = value; } }
    
        [ContextProperty(TranslateID = 129, DefaultLabel = "ID")]
        public int ID { get { return _id; } set { _id = value; } }
    
        /// <summary>
        /// The setters store whatever they receive; nothing here keeps a minimum at or below its
        /// maximum.
        /// </summary>
        [ContextProperty(TranslateID = 643, DefaultLabel = "Reaction X (min)")]
        public double ReactionXMin { get { return _reactionXMin; } set { _reactionXMin = value; } }
    
        [ContextProperty(TranslateID = 644, DefaultLabel = "Reaction X (max)")]
        public double ReactionXMax { get { return _reactionXMax; } set { _reactionXMax = value; } }
    
        [ContextProperty(TranslateID = 645, DefaultLabel = "Reaction Y (min)")]
        public double ReactionYMin { get { return _reactionYMin; } set { _reactionYMin = value; } }
    
        [ContextProperty(TranslateID = 646, DefaultLabel = "Reaction Y (max)")]
        public double ReactionYMax { get { return _reactionYMax; } set { _reactionYMax = value; } }
    }
}
