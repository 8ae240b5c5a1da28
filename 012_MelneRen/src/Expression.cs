/*
 * Holds an expression's source text and its interpreted value, and raises PropertyChanged only
 * when Value changes through its setter. Setting Text runs the virtual Interpret, which returns
 * the input as-is here, and assigns the result to Value. Set, SetAndInterpret and the constructors
 * write the fields directly and raise no event.
 */
using System;
using System.ComponentModel;

public class Expression : INotifyPropertyChanged
{
    public string _text;
    public object _value;

    public string Text
    {
        get { return _text; }
        set
        {
            if (_text != value)
            {
                _text = value;

                // Each '=' is doubled before interpreting, so "a=b" becomes "a==b" and "a==b"
                // becomes "a====b".
                if(value.Contains("="))
                {
                    Value = Interpret(value.Replace("=", "=="));
                }
                else
                {
                    Value = Interpret(value);
                }
            }
        }
    }

    public object Value
    {
        get { return _value; }
        set
        {
            // While _value is null this always assigns and notifies, even when the new value is
            // also null.
            if (_value == null || !_value.Equals(value))
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }
    }

    public void CopyFrom(Expression src)
    {
        // The Text setter already reinterprets; Value then replaces that result with src.Value.
        Text = src.Text;
        Value = src.Value;
    }

    private void OnPropertyChanged(string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public Expression(string text, object value)
    {
        _text = text;
        _value = value;
    }

    public Expression()
    {
        _text = "";
        _value = null;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public void Set(string text, object value)
    {
        _text = text;
        _value = value;
    }

    public void SetAndInterpret(string text)
    {
        if (text != _text)
        {
            _text = text;
            // Writes the field directly, so bound controls are not notified.
            _value = Interpret(text);
        }
    }

    public void Reinterpret()
    {
        var newValue = Interpret(_text);
        // A reference comparison, so equal boxed values still reach the setter, whose Equals check
        // then suppresses the event.
        if (newValue != _value)
        {
            Value = newValue;
        }
    }

    public override string ToString()
    {
        if (Value == null)
        {
            // Returns null, not an empty string, when there is no value.
            return null;
        }
        else
        {
            return Value.ToString();
        }
    }

    protected virtual object Interpret(string input)
    {
        return input;
    }

    public void ClearPropertyChanged()
    {
        // Removes every subscriber, not only the caller's.
        PropertyChanged = null;
    }
}
