/*
 * Base class for the editable report parameters of the context tree. Each element wraps one typed
 * value and keeps a second copy, BasedValue, taken from the loaded Parameter;
 * IsValueEqualToBasedValue compares against it and ResetToBasedValue restores it. The element also
 * carries the name, translations and protection flag, and every setter raises PropertyChanged for
 * data binding. ReadFromParameter fills an element from a Parameter model; WriteToParameter and
 * GenerateModel copy it back through virtual value hooks that subclasses replace.
 * ParameterElementBoolean adds child Items, forming a tree that the protection lookups walk up
 * through Parent and down through Items.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public abstract class ParameterElement<T> : INotifyPropertyChanged, IParameterElement
    {
        protected T _value;
        protected T _basedValue;
        /// <summary>
        /// Starts true and is only recomputed by SetViewerModeAndLanguage.
        /// </summary>
        private bool _missingTranslation = true;
        private string _parameterName;
        private string _translatedName;
        private bool _isCut;
        private bool _isProtected;
        private bool _viewerMode;
        
        /// <summary>
        /// Called from the base constructor, so an override runs before any derived constructor
        /// body and should only set _value.
        /// </summary>
        protected abstract void initializeValue();
        public abstract bool IsValueEqualToBasedValue(Object value);
        public abstract Parameter.eParameterType GetParameterType();

        /// <summary>
        /// ReadFromParameter fills this with Add. Reading parameters into the same element twice
        /// therefore throws ArgumentException on a repeated language key.
        /// </summary>
        public Dictionary<eLanguageCode, string> Translations { get; private set; } = new Dictionary<eLanguageCode, string>();
        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                setValue(value);
            }
        }
        public T BasedValue
        {
            get
            {
                return _basedValue;
            }
            protected set
            {
                _basedValue = value;
                evPropertyChanged("BasedValue");
            }
        }
        public string ParameterName
        {
            get
            {
                return _parameterName;
            }

            set
            {
                _parameterName = value;
                evPropertyChanged("ParameterName");
            }
        }
        public string TranslatedName
        {
            get
            {
                return _translatedName;
            }

            set
            {
                _translatedName = value;
                evPropertyChanged("TranslatedName");
            }
        }
        public bool IsCut
        {
            get
            {
                return _isCut;
            }

            set
            {
                _isCut = value;
                evPropertyChanged("IsCut");
            }
        }
        public bool IsProtected
        {
            get
            {
                return _isProtected;
            }
            set
            {
                _isProtected = value;
                evPropertyChanged("IsProtected");
            }
        }
        public bool IsViewMode
        {
            get
            {
                return _viewerMode;
            }

            set
            {
                _viewerMode = value;
                evPropertyChanged("IsViewMode");
            }
        }
        public bool MissingTranslation
        {
            get
            {
                return _missingTranslation;
            }

            set
            {
                _missingTranslation = value;
                evPropertyChanged("MissingTranslation");
            }
        }
        /// <summary>
        /// Set only by SetViewerModeAndLanguage and, unlike the other flags, raises no
        /// PropertyChanged.
        /// </summary>
        public bool IsTranslated
        { 
            get; private set; 
        }
        public ParameterElementBoolean Parent
        {
            get; set;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void evPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// BasedValue is copied from the initial value so a fresh element starts equal to its base.
        /// </summary>
        public ParameterElement()
        {
            initializeValue();
            BasedValue = _value;
        }

        public void ResetToBasedValue()
        {
            setValue(_basedValue);
        }
        
        /// <summary>
        /// The cast to T throws InvalidCastException when the parameter's value has another type.
        /// With isBasedValue false only the current value changes, and protection is copied only
        /// when applyProtection is set.
        /// </summary>
        public virtual void OverrideValue(Parameter parameter, bool applyProtection, bool isBasedValue = true)
        {
            if(isBasedValue)
            {
                BasedValue = (T)parameter.Value;
            }
            setValue( (T)parameter.Value);
            if(applyProtection) IsProtected = parameter.IsProtected;
        }

        /// <summary>
        /// In viewer mode with a translation, the translation is shown and IsTranslated is set. In
        /// viewer mode without one, ParameterName is shown and MissingTranslation is false. In
        /// editor mode the name is shown untranslated, and MissingTranslation is true exactly when
        /// the language has no entry.
        /// </summary>
        public virtual void SetViewerModeAndLanguage(eDisplayMode viewerMode, eLanguageCode language)
        {
            bool hasTranslation = Translations.ContainsKey(language);
            IsViewMode = viewerMode == eDisplayMode.Viewer;
            MissingTranslation = (IsViewMode ? false : !hasTranslation);
            if (IsViewMode & hasTranslation)
            {
                IsTranslated = true;
                TranslatedName = Translations[language];
            }
            else
            {
                IsTranslated = false;
                TranslatedName = ParameterName;
            }
        }
        
        /// <summary>
        /// The value is read last through the virtual hook, which ParameterElementChoice replaces
        /// to also read the choice code.
        /// </summary>
        public void ReadFromParameter(Parameter parameter)
        {
            ParameterName = parameter.Name;
            foreach (KeyValuePair<eLanguageCode, string> kvp in parameter.Translations)
            {
                Translations.Add(kvp.Key, kvp.Value);
            }
            TranslatedName = parameter.Name;
            IsProtected = parameter.IsProtected;
            ReadValueFromParameter(parameter);
        }
        
        public virtual void ReadValueFromParameter(Parameter parameter)
        {
            BasedValue = (T)parameter.Value;
            setValue((T)parameter.Value);
        }

        /// <summary>
        /// The target's translations are cleared before copying, so they end up matching this
        /// element's. ParentName is written only when a Parent is set; otherwise any earlier value
        /// stays.
        /// </summary>
        public void WriteToParameter(Parameter parameter)
        {
            parameter.Name = ParameterName;
            if (Parent != null)
                parameter.ParentName = Parent.ParameterName;
            parameter.Translations.Clear();
            foreach(KeyValuePair<eLanguageCode, string> kvp in Translations)
            {
                parameter.Translations.Add(kvp.Key, kvp.Value);
            }
            parameter.IsProtected = IsProtected;
            WriteValueToParameter(parameter);
        }
        
        public virtual void WriteValueToParameter(Parameter parameter)
        {
            parameter.Value = Value;
        }

        /// <summary>
        /// Walks up the Parent chain and returns the nearest protected ancestor, or null when none
        /// is protected; the element's own flag is not checked.
        /// </summary>
        public ParameterElementBoolean IsProtectedByParent()
        {
            ParameterElementBoolean parent = Parent;

            while (parent != null)
            {
                if(parent.IsProtected) return parent;

                parent = parent.Parent;
            }

            return null;
        }

        /// <summary>
        /// For a leaf this only reports the element itself; ParameterElementBoolean overrides it to
        /// also search its children.
        /// </summary>
        public virtual IParameterElement IsElementProtectedByChild()
        {
            if (IsProtected) return this;
            return null;
        }
        
        public virtual Parameter GenerateModel()
        {
            Parameter model = new Parameter(ParameterName, GetParameterType());
            WriteToParameter(model);
            return model;
        }

        /// <summary>
        /// The Value setter and ResetToBasedValue both go through here, so "Value" is raised on
        /// each of their changes.
        /// </summary>
        protected void setValue(T value)
        {
            _value = value;
            evPropertyChanged("Value");
        }
    }
    public class ParameterElementBoolean : ParameterElement<bool>
    {
        public ObservableCollection<IParameterElement> Items { get; set; } = new ObservableCollection<IParameterElement>();
        public override Parameter.eParameterType GetParameterType()
        {
            return Parameter.eParameterType.Boolean;
        }

        protected override void initializeValue()
        {
            _value = false;
        }

        public override bool IsValueEqualToBasedValue(Object value)
        {
            return _basedValue == (bool)value;
        }

        /// <summary>
        /// Recurses depth-first, giving every descendant, not only direct children, the same flag.
        /// </summary>
        public void SetChildrenProtection(bool isProtected)
        {
            foreach (IParameterElement item in this.Items)
            {
                item.IsProtected = isProtected;
                if (item is ParameterElementBoolean)
                {
                    (item as ParameterElementBoolean).SetChildrenProtection(isProtected);
                }
            }
        }

        /// <summary>
        /// Checks the element itself first, then each child subtree in Items order, and returns the
        /// first protected element found.
        /// </summary>
        public override IParameterElement IsElementProtectedByChild()
        {
            if (IsProtected) return this;
            foreach (IParameterElement item in Items)
            {
                IParameterElement pe = item.IsElementProtectedByChild();
                if (pe != null) return pe;
            }
            return null;
        }

        /// <summary>
        /// Child names are added in Items order after the base has filled the model.
        /// </summary>
        public override Parameter GenerateModel()
        {
            Parameter model = base.GenerateModel();
            foreach (IParameterElement item in Items)
            {
                model.ChildrenParametersNames.Add(item.ParameterName);
            }
            return model;
        }
    }
}
