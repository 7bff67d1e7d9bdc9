/*
 * Stores one log entry as a row: when it happened, a level, a tag and the message text, all as
 * plain values. Each setter assigns the field and then raises a change notification under the
 * property's own name.
 */
using Rendara.XamarinSqliteBase.Model;
using System;

namespace Almacen.Models
{
    public class Log : BaseItemNubbix
    {
        DateTime _date;
        public DateTime Date
        {
            get => _date;
            set
            {
                _date = value;
                OnPropertyChanged("Date");
            }
        }

        /// <summary>
        /// Level is free text here; nothing in this class limits it to a fixed set.
        /// </summary>
        string _level;
        public string Level
        {
            get => _level;
            set
            {
                _level = value;
                OnPropertyChanged("Level");
            }
        }

        string _tag;
        public string Tag
        {
            get => _tag;
            set
            {
                _tag = value;
                OnPropertyChanged("Tag");
            }
        }

        string _message;
        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                OnPropertyChanged("Message");
            }
        }
    }
}
