/*
 * Carries the data of a search event from the code that raises it to its handlers. The root
 * condition and the validation results are created together with the arguments and exposed through
 * getters only. Handlers therefore add to these shared objects instead of replacing them. The
 * extended form adds a string-keyed dictionary of filter parameters.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client.Controls
{
    /// <summary>
    /// Параметры сообщения "Поиск".
    /// </summary>
    public class SearchEventArgs : EventArgs
    {
        private LogicalOperation _condition = new LogicalOperation(LogicalOperationType.And);
        private ValidationResults _validationResults = new ValidationResults();

        /// <summary>
        /// Условие гибкого поиска
        /// </summary>
        public LogicalOperation Condition
        {
            get { return _condition; }
        }

        /// <summary>
        /// Результат валидации
        /// </summary>
        public ValidationResults ValidationResults
        {
            get { return _validationResults; }
        }
    }

    public class SearchEventExtArgs : SearchEventArgs
    {
        /// <summary>
        /// The dictionary uses the default case-sensitive ordinal comparison of string keys. Add
        /// throws on a duplicate key, while the indexer overwrites the earlier value.
        /// </summary>
        private Dictionary<string, Object> _args = new Dictionary<string, Object>();

        /// <summary>
        /// Параметры фильтра
        /// </summary>
        public Dictionary<string, Object> Args
        {
            get
            {
                return _args; 
            }
        }
    }

}
