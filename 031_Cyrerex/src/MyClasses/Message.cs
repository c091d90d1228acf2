/*
 * Holds one message as a value: its text, send time and account name, each behind a plain get/set
 * property.
 */
using System;



namespace Cyrerex.MyClasses {
    /// <summary>
    /// As a struct, assignment copies all three fields, and a default instance has null strings and
    /// DateTime.MinValue.
    /// </summary>
    public struct Message {
        private String _body;

        public String body {
            get {
                return _body;
            }
            set {
                this._body = value;
            }
        }

        private DateTime _timeSent;

        public DateTime timeSent {
            get {
                return _timeSent;
            }
            set {
                this._timeSent = value;
            }
        }

        private String _accountName;

        public String accountName {
            get {
                return _accountName;
            }
            set {
                this._accountName = value;
            }

        }
    }
}
