/*
 * Builds the WHERE text and parameter values for repository finds. Each AppendSearchCondition
 * overload maps an entity's property enum to a column name and hands off to one private Append.
 * Append writes the comparison with an unnumbered placeholder and queues the value, and
 * AppendOperator joins comparisons. SearchCondition repeats the overloads only to return its own
 * type for chaining, and SortSpecification holds ORDER BY text that a subclass sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// One value of a search condition, sent as a command parameter.
    /// </summary>
    public class SearchConditionConstant
    {
        /// <summary>
        /// Guid for Guid values, identifiers included once unwrapped; String for anything else,
        /// null too.
        /// </summary>
        private DbType dbType;
        private object value;

        public SearchConditionConstant(DbType dbType, object value)
        {
            this.dbType = dbType;
            this.value = value;
        }

        public DbType DbType { get { return dbType; } }
        public object Value { get { return value; } }
    }

    /// <summary>
    /// A WHERE condition built one comparison at a time. GetText writes each comparison as
    /// "[column] = @param_" or "[column] LIKE @param_", with its value in ConstantList at the
    /// same position; the repository numbers the placeholders. Identifier values are sent as
    /// their Guid.
    /// </summary>
    public class BaseSearchCondition
    {
        private StringBuilder text = new StringBuilder();
        private List<SearchConditionConstant> constantList = new List<SearchConditionConstant>();

        public List<SearchConditionConstant> ConstantList
        {
            get { return constantList; }
        }

        /// <summary>
        /// Becomes false after the first Append or AppendOperator call, since both write text, and
        /// nothing removes text again.
        /// </summary>
        public bool IsNullCondition()
        {
            return text.Length == 0;
        }

        public string GetText()
        {
            return text.ToString();
        }

        public BaseSearchCondition AppendOperator(SearchConditionOperator searchConditionOperator)
        {
            text.Append(" AND ");
            return this;
        }

        public BaseSearchCondition AppendSearchCondition(ActivityLogPropertyName propertyName, SearchConditionExpressionOperator expressionOperator, object value)
        {
            switch (propertyName)
            {
                case ActivityLogPropertyName.ActivityDetails: return Append("activity_details", expressionOperator, value);
                // Any value other than ActivityDetails, including one cast from an undefined
                // number, maps to activity_type.
                default: return Append("activity_type", expressionOperator, value);
            }
        }

        public BaseSearchCondition AppendSearchCondition(ArchiveCategoryPropertyName propertyName, SearchConditionExpressionOperator expressionOperator, object value)
        {
            // No switch: CategoryName is the only property, so every call tests category_name.
            return Append("category_name", expressionOperator, value);
        }

        public BaseSearchCondition AppendSearchCondition(ArchivedFilePropertyName propertyName, SearchConditionExpressionOperator expressionOperator, object value)
        {
            switch (propertyName)
            {
                case ArchivedFilePropertyName.ArchiveCategoryId: return Append("archive_category_id", expressionOperator, value);
                case ArchivedFilePropertyName.Description: return Append("description", expressionOperator, value);
                // WatchedFolderEntityObjectId falls to this default and compares
                // watched_folder_id.
                default: return Append("watched_folder_id", expressionOperator, value);
            }
        }

        public BaseSearchCondition AppendSearchCondition(WatchedFolderPropertyName propertyName, SearchConditionExpressionOperator expressionOperator, object value)
        {
            switch (propertyName)
            {
                case WatchedFolderPropertyName.Description: return Append("description", expressionOperator, value);
                case WatchedFolderPropertyName.UncOrLocalFolder: return Append("unc_or_local_folder", expressionOperator, value);
                // WatchedFolderArchiveCategoryId falls to this default, the same
                // archive_category_id column that ArchivedFile uses for its category.
                default: return Append("archive_category_id", expressionOperator, value);
            }
        }

        private BaseSearchCondition Append(string column, SearchConditionExpressionOperator expressionOperator, object value)
        {
            // Placeholders are left unnumbered and the repository numbers them in text order,
            // which must match the order of ConstantList, so text and constant are added together
            // here.
            text.Append("[").Append(column).Append(expressionOperator == SearchConditionExpressionOperator.Like ? "] LIKE @param_" : "] = @param_");
            // Identifiers are unwrapped to their Guid so that the check below types them
            // DbType.Guid; e.g. a WatchedFolderIdentifier given for watched_folder_id is sent as
            // its WatchedFolderId.
            if (value is ActivityLogIdentifier) value = ((ActivityLogIdentifier)value).ActivityLogId;
            else if (value is ArchiveCategoryIdentifier) value = ((ArchiveCategoryIdentifier)value).ArchiveCategoryId;
            else if (value is ArchivedFileIdentifier) value = ((ArchivedFileIdentifier)value).ArchivedFileId;
            else if (value is WatchedFolderIdentifier) value = ((WatchedFolderIdentifier)value).WatchedFolderId;
            constantList.Add(new SearchConditionConstant(value is Guid ? DbType.Guid : DbType.String, value));
            return this;
        }
    }

    /// <summary>
    /// The search condition the repositories take; its Append methods return it typed.
    /// </summary>
    public class SearchCondition : BaseSearchCondition
    {
        /// <summary>
        /// new hides the base overload rather than overriding it, so only a call through a
        /// SearchCondition reference gets SearchCondition back.
        /// </summary>
        public new SearchCondition AppendSearchCondition(ActivityLogPropertyName propertyName, SearchConditionExpressionOperator expressionOperator, object value)
        {
            base.AppendSearchCondition(propertyName, expressionOperator, value);
            return this;
        }

        public new SearchCondition AppendSearchCondition(ArchiveCategoryPropertyName propertyName, SearchConditionExpressionOperator expressionOperator, object value)
        {
            base.AppendSearchCondition(propertyName, expressionOperator, value);
            return this;
        }

        public new SearchCondition AppendSearchCondition(ArchivedFilePropertyName propertyName, SearchConditionExpressionOperator expressionOperator, object value)
        {
            base.AppendSearchCondition(propertyName, expressionOperator, value);
            return this;
        }

        public new SearchCondition AppendSearchCondition(WatchedFolderPropertyName propertyName, SearchConditionExpressionOperator expressionOperator, object value)
        {
            base.AppendSearchCondition(propertyName, expressionOperator, value);
            return this;
        }
    }

    /// <summary>
    /// An ORDER BY text, placed verbatim after ORDER BY; empty means no ORDER BY. Repositories
    /// and search controls give one through their DefaultSortSpecification.
    /// </summary>
    public class SortSpecification
    {
        /// <summary>
        /// Assigned by subclasses only; on a plain SortSpecification it stays null, so
        /// IsNullCondition is true and GetText returns null.
        /// </summary>
        protected string text;

        public bool IsNullCondition()
        {
            return string.IsNullOrEmpty(text);
        }

        public string GetText()
        {
            return text;
        }
    }
}
