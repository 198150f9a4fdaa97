/*
 * Holds one keyed string setting with a declared value type and, for the Dynamic type, a list of
 * nested pairs. Every assignment to Value passes through OnValidate, which raises the Validate
 * event with the new and old values. A handler can set Cancel to keep the old value and can supply
 * ErrorText, which is copied onto the instance. ToString joins key and value for display.
 */
using System;
using System.Collections.Generic;

namespace ElteTo.Commons
{
    public class KeyValue
    {
        private string _value;

        public enum ValueTypes
        {
            String,
            Integer,
            Decimal,
            Date,
            Time,
            Boolean,
            Dynamic,
            Password
        }

        public ValueTypes ValueType { get; set; } = ValueTypes.String;
        public string ErrorText { get; set; } = string.Empty;

        public KeyValue()
        {
        }

        public KeyValue(string pKey, string pValue, ValueTypes pType = ValueTypes.String, List<KeyValue> pDataSet = null)
        {
            Key = pKey;
            // Assigning through the property runs OnValidate; no handler can be subscribed yet, so
            // the base OnValidate leaves the value unchanged.
            Value = pValue;
            ValueType = pType;
            DataSet = pDataSet;
        }

        #region Properties

        /// <summary>
        /// Uniqe key within Section
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Value for the key based on ValueType
        /// </summary>
        public string Value
        {
            get => _value;

            set
            {
                var newValue = value;

                // The value is passed by ref, so OnValidate can replace it; it does so only on
                // Cancel, because handlers cannot change NewValue.
                OnValidate(ref newValue);

                if (_value != newValue)
                {
                    _value = newValue;
                }
            }
        }

        /// <summary>
        /// For Dynamic ValueType
        /// </summary>
        public List<KeyValue> DataSet { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Shared OnValidate event for Editor
        /// </summary>
        public event EventHandler<ValidateEventArgs> Validate;

        /// <summary>
        /// OnValidate event handler
        /// </summary>
        /// <param name="newValue">ref value as new value</param>
        protected virtual void OnValidate(ref string newValue)
        {
            // Copying the delegate to a local means the null check and the call use the same
            // handler list.
            EventHandler<ValidateEventArgs> handler = Validate;
            if (handler != null)
            {
                var valueEventArgs = new ValidateEventArgs(newValue)
                {
                    OldValue = _value
                };

                handler(this, valueEventArgs);

                if (valueEventArgs.Cancel)
                {
                    // Example: old "5", new "x", handler cancels, so newValue becomes "5" and the
                    // field is not rewritten.
                    newValue = _value;
                }

                // Runs after every handled validation, so an empty ErrorText clears an earlier
                // error.
                this.ErrorText = valueEventArgs.ErrorText;
            }
        }

        public class ValidateEventArgs : EventArgs
        {
            public string ErrorText { get; set; } = string.Empty;

            public ValidateEventArgs(string newValue)
            {
                NewValue = newValue;
                Cancel = false;
            }

            public string NewValue { get; private set; }

            public string OldValue { get; set; }

            public bool Cancel { get; set; }
        }


        /// <summary>
        /// Provides a string representation of current KeyValue instance
        /// </summary>
        /// <returns>Key - Value</returns>
        public override string ToString()
        {
            // A null Key or Value is formatted as an empty string.
            return string.Format("{0} - {1}", Key, Value);
        }
        #endregion
    }
}
