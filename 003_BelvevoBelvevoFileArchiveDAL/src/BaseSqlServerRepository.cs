using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// <c>BaseSqlServerRepository</c> is an abtract class that provides the common 
    /// database interface logic and utilities for the concrete database repository classes 
    /// that utilize the Microsoft SQL Server's .NET SqlClient managed data provider.
    /// </summary>
    /// 
    public abstract class BaseSqlServerRepository : Repository, IDisposable
    {
        /// <summary>
        /// One connection serves every command of this repository. BeforeCommandExecute and
        /// AfterCommandExecute open and close it around each call.
        /// </summary>
        private SqlConnection connection;
        private bool maintainOpenConnection;

        /// <summary>
        /// Each command is built on first use by its Create...Command method and bound to the
        /// connection of that moment. It is then reused for the life of the repository, and values
        /// from the previous call stay in its parameters until they are overwritten.
        /// </summary>
        protected SqlCommand activityLogGetCmd = null;
        protected SqlCommand activityLogGetBLOBCmd = null;
        protected SqlCommand activityLogInsertCmd = null;
        protected SqlCommand activityLogDeleteCmd = null;
        protected SqlCommand activityLogUpdateCmd = null;
        /// <summary>
        /// Used by FindActivityLog whenever the caller passes no sort specification.
        /// </summary>
        private SortSpecification activityLogSortSpecification;
        protected SqlCommand archiveCategoryGetCmd = null;
        protected SqlCommand archiveCategoryGetBLOBCmd = null;
        protected SqlCommand archiveCategoryInsertCmd = null;
        protected SqlCommand archiveCategoryDeleteCmd = null;
        protected SqlCommand archiveCategoryUpdateCmd = null;
        private SortSpecification archiveCategorySortSpecification;
        protected SqlCommand archivedFileGetCmd = null;
        protected SqlCommand archivedFileGetBLOBCmd = null;
        protected SqlCommand archivedFileInsertCmd = null;
        protected SqlCommand archivedFileDeleteCmd = null;
        protected SqlCommand archivedFileUpdateCmd = null;
        private SortSpecification archivedFileSortSpecification;
        protected SqlCommand watchedFolderGetCmd = null;
        protected SqlCommand watchedFolderGetBLOBCmd = null;
        protected SqlCommand watchedFolderInsertCmd = null;
        protected SqlCommand watchedFolderDeleteCmd = null;
        protected SqlCommand watchedFolderUpdateCmd = null;
        private SortSpecification watchedFolderSortSpecification;
        private bool disposed = false;

        public BaseSqlServerRepository(IClassFactory classFactory)
        {
            this.classFactory = classFactory;
            this.connection = new SqlConnection();
            // These calls run before any subclass constructor body, yet they reach subclass
            // overrides. An override of a Default...SortSpecification property must not depend on
            // fields that the subclass constructor assigns. In this class all four defaults return
            // null, so Find adds no ORDER BY unless a sort is set or passed.
            this.activityLogSortSpecification = this.ActivityLogDefaultSortSpecification;
            this.archiveCategorySortSpecification = this.ArchiveCategoryDefaultSortSpecification;
            this.archivedFileSortSpecification = this.ArchivedFileDefaultSortSpecification;
            this.watchedFolderSortSpecification = this.WatchedFolderDefaultSortSpecification;
        }

        /// <summary>
        /// The finalizer only matters when Dispose was never called. It passes false so that no
        /// other managed object is touched during garbage collection.
        /// </summary>
        ~BaseSqlServerRepository()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases resources associated with this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // If this open was explicitly called, there no need for the system to 
            // call the object's finalizer when garbage collected...               
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        /// <param name="disposing">If true, will explicitly free up resources. If false,
        ///      is invoked during garbage collection to free up resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // After the first call, further Dispose or Close calls do nothing.
            if (!this.disposed)
            {
                // Only when called through Dispose() may other managed objects be touched. From
                // the finalizer the SqlConnection may already have been finalized, so it is
                // skipped and the object is only marked disposed.
                if (disposing)
                {
                    // Dispose of managed resources            
                    connection.Close();
                }
                // Dispose of unmanaged resources
                this.disposed = true;
            }
        }

        /// <summary>
        /// Releases resources associated with this object. 
        /// </summary>
        public override void Close()
        {
            // Close and Dispose are one and the same operation here, and both suppress the
            // finalizer.
            Dispose();
        }

        /// <summary>
        /// Connection to the database being accessed by the repository.
        /// </summary>
        ///         
        public SqlConnection Connection
        {
            get
            {
                // This is the same connection the cached commands are bound to. Opening it
                // directly keeps it open only for as long as AfterCommandExecute leaves it alone.
                return this.connection;
            }
        }

        /// <summary>
        /// The database connection string for the repository.
        /// </summary>
        public virtual string ConnectionString
        {
            get
            {
                return this.connection.ConnectionString;
            }
            set
            {
                // SqlConnection allows ConnectionString to be set only while it is closed, and
                // throws InvalidOperationException otherwise. Skipping an equal value lets callers
                // assign the same string again while a kept-open connection is in use.
                if (value != this.connection.ConnectionString)
                    this.connection.ConnectionString = value;
            }
        }
        /// <summary>
        /// Controls whether the storage repository should maintain an open connection on subsequent 
        /// data-store operations.
        /// </summary>
        /// <remarks>
        /// Normally any database command execution will cause the storage repository to open and close 
        /// the underlying database connection. However when doing a batch of commands you can 
        /// elected to keep the database connection opened by setting this property to true.
        /// </remarks>
        public bool MaintainOpenConnection
        {
            get
            {
                return this.maintainOpenConnection;
            }
            set
            {
                this.maintainOpenConnection = value;
            }
        }

        /// <summary>
        /// A method that should be called before any database command is executed.
        /// </summary>
        /// <remarks>
        /// This method opens the database connection, reopening it if it is broken.
        /// </remarks>
        public virtual void BeforeCommandExecute()
        {
            // Only the Closed and Broken states need work. Any other state is left as it is, such
            // as a connection kept open by MaintainOpenConnection or one a caller opened through
            // Connection.
            if (this.connection.State == ConnectionState.Closed)
            {
                this.connection.Open();
            }
            else if (this.connection.State == ConnectionState.Broken)
            {
                // Open requires the Closed state, so a broken connection must be closed before it
                // can be opened again below.
                try
                {
                    this.connection.Close();
                }
                catch (SqlException)
                {
                    // A new connection to the same database; the cached commands are bound to the
                    // old one, so each is made again on its next use.
                    this.connection = new SqlConnection(this.connection.ConnectionString);
                    this.ResetCache();
                    this.activityLogDeleteCmd = null;
                    this.archiveCategoryDeleteCmd = null;
                    this.archivedFileDeleteCmd = null;
                    this.watchedFolderDeleteCmd = null;
                }
                this.connection.Open();
            }
        }

        /// <summary>
        /// A method that should be called after any database command is executed.
        /// </summary>
        /// <remarks>
        /// This method closes the database connection unless the connection is to be kept open.
        /// </remarks>
        public virtual void AfterCommandExecute()
        {
            // With MaintainOpenConnection set, the connection stays open across calls until the
            // flag is cleared and another command completes, or until Close or Dispose runs. When
            // the flag is off, even a connection the caller opened through Connection is closed
            // here.
            if (!this.maintainOpenConnection)
            {
                // This method runs from finally blocks. An exception thrown by Close would replace
                // the one already propagating from the command, so close failures are dropped.
                try
                {
                    this.connection.Close();
                }
                catch (SqlException)
                {
                    // we don't care here...
                }
            }
        }

        /// <summary>
        /// Used to prevent caching of commands that depend on the UserId.
        /// </summary>
        private void ResetCache()
        {
            // Clears the get, BLOB, insert and update commands so each is rebuilt on its next use.
            // The delete commands are kept.
            this.activityLogGetCmd = null;
            this.activityLogGetBLOBCmd = null;
            this.activityLogInsertCmd = null;
            this.activityLogUpdateCmd = null;
            this.archiveCategoryGetCmd = null;
            this.archiveCategoryGetBLOBCmd = null;
            this.archiveCategoryInsertCmd = null;
            this.archiveCategoryUpdateCmd = null;
            this.archivedFileGetCmd = null;
            this.archivedFileGetBLOBCmd = null;
            this.archivedFileInsertCmd = null;
            this.archivedFileUpdateCmd = null;
            this.watchedFolderGetCmd = null;
            this.watchedFolderGetBLOBCmd = null;
            this.watchedFolderInsertCmd = null;
            this.watchedFolderUpdateCmd = null;
        }
        #region ActivityLog

        /// <summary>
        /// Finds, reads, and populates persistent stored ActivityLog objects into a 
        /// collection according to specified criteria. The object's state will be set
        /// to the <c>ObjectStatus.Existing</c> value.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <returns>
        /// A <c>IActivityLogList</c> containing the objects found as specified above.</returns>
        public override IActivityLogList FindActivityLog(int maxCount, SearchCondition searchCondition)
        {
            return FindActivityLog(maxCount, searchCondition, (SortSpecification)null, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ActivityLog objects into a 
        /// collection according to specified criteria. The object's state will be set
        /// to the <c>ObjectStatus.Existing</c> value.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="sortSpecification">The sorting specification to be used in determining the 
        /// sort order of the objects found.</param>
        /// <returns>A <c>IActivityLogList</c> containing the objects found as specified above.</returns>
        public override IActivityLogList FindActivityLog(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification)
        {
            return FindActivityLog(maxCount, searchCondition, sortSpecification, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ActivityLog objects into a 
        /// collection according to specified criteria. This method will first attempt to 
        /// locate the objects in a provided context's cache and if found, use that object instead 
        /// of populating a new object. This method will also add new objects into the 
        /// provided context.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="context">The context in which to check to see if the object has already been loaded
        /// and add new ones in.</param>
        /// <returns></returns>
        public override IActivityLogList FindActivityLog(int maxCount, SearchCondition searchCondition, IEntityObjectContext context)
        {
            return FindActivityLog(maxCount, searchCondition, (SortSpecification)null, context);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ActivityLog objects into a 
        /// collection according to specified criteria. This method will first attempt to 
        /// locate the objects in a provided context's cache and if found, use that object instead 
        /// of populating a new object. This method will also add new objects into the 
        /// provided context.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="sortSpecification">The sorting specification to be used in determining the 
        /// sort order of the objects found.</param>
        /// <param name="context">The context in which to check to see if the object has already been loaded
        /// and add new ones in.</param>
        /// <returns></returns>
        public override IActivityLogList FindActivityLog(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification, IEntityObjectContext context)
        {
            // Closed in finally as well, so a failure while reading leaves no reader open on a
            // kept-open connection.
            SqlDataReader sdr = null;
            // Builds a SELECT as text. Filter values always travel as @param_n parameters; only
            // maxCount, column names and the ORDER BY text are spliced in directly.
            try
            {
                string cmdText = "SELECT ";
                // Any negative count drops the TOP clause, not only -1. For example, maxCount 25
                // gives "SELECT TOP 25 [activity_log_id],...", and maxCount 0 gives TOP 0, which
                // returns no rows.
                if (maxCount > -1)
                    cmdText += "TOP " + maxCount.ToString("d") + " ";
                // The column order must match the ordinals read in
                // CreateActivityLogFromSqlDataReader: 0 activity_log_id, 1 activity_details, 2
                // activity_type, 3 create_datetime, 4 create_user, 5 update_datetime, 6 update_id,
                // 7 update_user.
                cmdText += "[activity_log_id]," +
                    "[activity_details]," +
                    "[activity_type]," +
                    "[create_datetime]," +
                    "[create_user]," +
                    "[update_datetime]," +
                    "[update_id]," +
                    "[update_user] " +
                    "FROM [activity_log]";

                // build the search condition clause...
                SqlCommand cmd = new SqlCommand();
                // A new command is made on every call, unlike the cached stored procedure
                // commands, because the text and the parameter set change with each condition.
                cmd.CommandTimeout = commandTimeout;
                cmd.Connection = this.connection;

                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                // Parameters are attached only together with the clause. For a null or empty
                // condition the list is null and the query reads the whole table, limited only by
                // TOP.
                if ((whereClause != null) && (whereClause != ""))
                {
                    cmdText += " WHERE " + whereClause;
                    foreach (SqlParameter p in whereClauseParameters)
                        cmd.Parameters.Add(p);
                }

                // build the sort specification clause...
                string orderByClause;
                // A sort passed in takes precedence over ActivityLogSortSpecification. With
                // neither set, no ORDER BY is added and SQL Server returns rows in no guaranteed
                // order, so a TOP limit then selects an arbitrary subset.
                if (sortSpecification == null)
                    orderByClause = this.BuildOrderByClause(this.activityLogSortSpecification);
                else
                    orderByClause = this.BuildOrderByClause(sortSpecification);

                if ((orderByClause != null) && (orderByClause != ""))
                {
                    cmdText += " ORDER BY " + orderByClause;
                }

                // execute the query
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                // The connection is opened only once the text and parameters are complete. The
                // finally block still calls AfterCommandExecute on every path.
                this.BeforeCommandExecute();
                sdr = cmd.ExecuteReader();
                IActivityLogList results = (IActivityLogList)classFactory.GetEntityListObject(EntityClass.ActivityLog);

                // No matching rows give an empty list from the class factory, never null.
                if (sdr.HasRows)
                {
                    // Without a context, every row becomes a new object through
                    // CreateActivityLogFromSqlDataReader.
                    if (context == null)
                        while (sdr.Read())
                            results.Add(this.CreateActivityLogFromSqlDataReader(sdr));
                    else
                        while (sdr.Read())
                        {
                            // With a context, an object already held for the row's identifier is
                            // returned as it is. The row's values do not overwrite it, and
                            // OnActivityLogLoad is not called for it. Rows not held are built
                            // fresh, and this loop does not add them to the context.
                            IActivityLog ol;
                            // Column 0 holds the identifier. It is null only when activity_log_id
                            // is DBNull, and then the context cannot be asked.
                            ActivityLogIdentifier? objectID = this.CreateActivityLogIdentifierFromSqlDataReader(sdr, 0);
                            if (objectID == null)
                            {
                                // this situation should NOT occur - just for safety sake...
                                results.Add(this.CreateActivityLogFromSqlDataReader(sdr));
                            }
                            else if ((ol = (IActivityLog)context.Get(objectID.Value)) == null)
                                results.Add(this.CreateActivityLogFromSqlDataReader(sdr));
                            else
                                results.Add(ol);
                        }
                }

                // The reader is closed before returning. The finally block then closes the
                // connection unless it is being kept open.
                sdr.Close();
                return results;
            }
            catch (SqlException e)
            {
                // Only SqlException is turned into DALException. Other exceptions reach the caller
                // unwrapped, such as an InvalidCastException from reading a column.
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                if (sdr != null) sdr.Close();
                this.AfterCommandExecute();
            }
        }
        /// <summary>
        /// Gets an array list of identifiers for ActivityLog objects that match the
        /// specified parameter conditions.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="propertyName">The query parameter property to be used in
        /// locating the associated objects.</param>
        /// <param name="value">The query parameter value to be used in locating
        /// the associated objects.</param>
        /// <returns>And array list of the identifier objects</returns>
        public override ArrayList GetAssociatedActivityLogIds(int maxCount, ActivityLogPropertyName propertyName, object value)
        {
            // Returns only identifiers, for rows whose given property equals the value. No sort
            // order is applied.
            try
            {
                string cmdText = "SELECT ";
                // The same TOP rule as Find applies: a negative count means no limit.
                if (maxCount > -1)
                    cmdText += "TOP " + maxCount.ToString("d") + " ";
                cmdText += "[activity_log_id] FROM [activity_log]";

                // build the search condition clause...

                SearchCondition searchCondition = new SearchCondition().AppendSearchCondition(
                    propertyName,
                    SearchConditionExpressionOperator.Equal,
                    value);
                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                // Unlike Find, WHERE is appended without testing the clause. The condition built
                // just above always has exactly one comparison appended.
                cmdText += " WHERE " + whereClause;

                // execute the query
                SqlCommand cmd = new SqlCommand(cmdText, this.connection);
                cmd.CommandTimeout = commandTimeout;
                cmd.CommandType = CommandType.Text;
                foreach (SqlParameter p in whereClauseParameters)
                    cmd.Parameters.Add(p);

                this.BeforeCommandExecute();
                SqlDataReader sdr = cmd.ExecuteReader();
                ArrayList results = new ArrayList();

                if (sdr.HasRows)
                {
                    // Each entry is an ActivityLogIdentifier, or null for a row whose id column is
                    // DBNull.
                    while (sdr.Read())
                        results.Add(this.CreateActivityLogIdentifierFromSqlDataReader(sdr, 0));

                }

                sdr.Close();
                return results;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// The sort Find uses when none is passed. It starts as
        /// ActivityLogDefaultSortSpecification, and setting it to null removes ordering.
        /// </summary>
        public SortSpecification ActivityLogSortSpecification
        {
            get
            {
                return this.activityLogSortSpecification;
            }
            set
            {
                this.activityLogSortSpecification = value;
            }
        }
        /// <summary>
        /// Override this to give Find a default order. It is read only once, in the constructor.
        /// </summary>
        public virtual SortSpecification ActivityLogDefaultSortSpecification
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes multiple persistent stored ActivityLog objects according to the given 
        /// criteria.
        /// </summary>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <exception cref="DALException">If the specified search condition is empty.</exception>
        protected override void DeleteActivityLog(SearchCondition searchCondition)
        {
            // Without this guard the statement below would be a bare DELETE FROM [activity_log],
            // removing every row. This bulk path runs plain SQL: no update ids are checked, no
            // collisions are reported and no save log is kept.
            if ((searchCondition == null) || (searchCondition.IsNullCondition()))
                throw new DALException(RepositoryExceptionMessage.NonEmptySearchConditionRequired);

            try
            {
                // prepocess
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = commandTimeout;
                cmd.Connection = this.connection;

                // build the cmd text
                string cmdText = "DELETE FROM [activity_log]";
                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                if ((whereClause != null) && (whereClause != ""))
                {
                    cmdText += " WHERE " + whereClause;
                    foreach (SqlParameter p in whereClauseParameters)
                        cmd.Parameters.Add(p);
                }

                // execute the command
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                this.BeforeCommandExecute();
                // The affected row count is discarded, so deleting nothing is not an error.
                cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Retrieves a ActivityLog object with the specified identifier object.
        /// </summary>
        /// <param name="objectID">An identifier object.</param>
        /// <returns>A ActivityLog object</returns>
        public override IActivityLog GetActivityLog(ActivityLogIdentifier objectId)
        {
            return this.GetActivityLog(objectId, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Retrieves a ActivityLog object with the specified identifier object. This method
        /// will first attempt to ocate the object in a provided context's cache and if found,
        /// use that object instead of populating a new object. This method will also add any
        /// new objects into the provided context.
        /// </summary>
        /// <param name="objectID">An identifier object.</param>
        /// <param name="context">The context in which to check to see if the object has already been 
        /// loaded and add new ones in.</param>
        /// <returns>A ActivityLog object</returns>        
        public override IActivityLog GetActivityLog(ActivityLogIdentifier objectId, IEntityObjectContext context)
        {
            try
            {
                IActivityLog cobj = null;
                // With a context, a cached object is reused and the database is not called. The
                // assignment inside the condition is what sets cobj on a hit.
                if (
                    (context == null) ||
                    ((context != null) && ((cobj = (IActivityLog)context.Get(objectId)) == null)))
                {
                    // The command is built on the first call and reused afterwards. The id input
                    // is overwritten on every call, and each execution refreshes the outputs.
                    if (activityLogGetCmd == null)
                        this.CreateActivityLogGetCommand();
                    SqlCommand cmd = activityLogGetCmd;
                    cmd.Parameters["@p_activity_log_id"].Value = objectId.ActivityLogId;
                    this.BeforeCommandExecute();
                    // ExecuteNonQuery is enough because every value comes back in output
                    // parameters rather than a result set.
                    cmd.ExecuteNonQuery();

                    // A @p_rc_ of 1 means the row was found. Any other code leaves cobj null, and
                    // that null is what reaches OnActivityLogLoad and the caller.
                    if ((int)cmd.Parameters["@p_rc_"].Value == 1)
                    {
                        cobj = (IActivityLog)classFactory.GetEntityObject(EntityClass.ActivityLog);
                        // The identifier passed in is used as it is; the procedure does not return
                        // it.
                        cobj.ObjectId = objectId;
                        if (cmd.Parameters["@p_activity_details"].Value == System.DBNull.Value)
                        {
                            cobj.ActivityDetails = null;
                        }
                        else
                        {
                            cobj.ActivityDetails = (System.String)cmd.Parameters["@p_activity_details"].Value;
                        }
                        if (cmd.Parameters["@p_activity_type"].Value == System.DBNull.Value)
                        {
                            cobj.ActivityType = null;
                        }
                        else
                        {
                            cobj.ActivityType = (System.String)cmd.Parameters["@p_activity_type"].Value;
                        }
                        if (cmd.Parameters["@p_create_datetime"].Value == System.DBNull.Value) cobj.CreateTimestamp = null; else cobj.CreateTimestamp = (System.DateTime)cmd.Parameters["@p_create_datetime"].Value;
                        if (cmd.Parameters["@p_create_user"].Value == System.DBNull.Value) cobj.CreateUser = null; else cobj.CreateUser = (System.String)cmd.Parameters["@p_create_user"].Value;
                        if (cmd.Parameters["@p_update_datetime"].Value == System.DBNull.Value) cobj.LastUpdateTimestamp = null; else cobj.LastUpdateTimestamp = (System.DateTime)cmd.Parameters["@p_update_datetime"].Value;
                        // A DBNull update id reads as 0. This value is what Save and Delete later
                        // send back in @p_update_id_.
                        if (cmd.Parameters["@p_update_id"].Value == System.DBNull.Value) cobj.UpdateId = 0; else cobj.UpdateId = (System.Int32)cmd.Parameters["@p_update_id"].Value;
                        if (cmd.Parameters["@p_update_user"].Value == System.DBNull.Value) cobj.LastUpdateUser = null; else cobj.LastUpdateUser = (System.String)cmd.Parameters["@p_update_user"].Value;
                        // The object is marked Existing with no uncommitted changes, matching the
                        // row just read.
                        cobj.ObjectStatus = ObjectStatus.Existing;
                        cobj.HasUncommittedChanges = false;
                    }

                    // Objects read from the database join the context, so a later Get with the
                    // same context finds them there.
                    if (context != null)
                        context.Add(cobj);
                }

                // OnActivityLogLoad runs for objects taken from the context as well as for freshly
                // read ones.
                return this.OnActivityLogLoad(cobj);
            }
            catch (SqlException ex)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, ex);
            }
            finally
            {
                // This also runs on a context hit, when nothing was opened. Closing an already
                // closed SqlConnection does nothing.
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ActivityLog object. Calling this method will throw a <c>DALException</c>
        /// if data collision is detected and the <c>IgnoreCollision</c>
        /// property has been set to true.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ActivityLog</c> BLOB.</param>
        /// <param name="updateId">The update stamp value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <returns>A array of bytes containing the BLOB data. A value of null
        /// is returned if the BLOB data does NOT exist.</returns>
        public override byte[] GetActivityLogBLOB(ActivityLogIdentifier objectId, int updateId, string columnName)
        {
            // Uses the repository-wide ignoreCollision setting.
            return this.GetActivityLogBLOBCore(objectId, updateId, columnName, this.ignoreCollision);
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ActivityLog object.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ActivityLog</c> BLOB.</param>
        /// <param name="updateId">The update stamp value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <param name="ignoreCollision">When <c>false</c> is specified, an
        /// exception is raised if collision has been detected.</param>
        /// <returns>A byte arry - a byte representation of the BLOB data.</returns>
        public override byte[] GetActivityLogBLOB(ActivityLogIdentifier objectId, int updateId, string columnName, bool ignoreCollision)
        {
            return this.GetActivityLogBLOBCore(objectId, updateId, columnName, ignoreCollision);
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ActivityLog object.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ActivityLog</c> BLOB.</param>
        /// <param name="updateId">The update ID value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <param name="ignoreCollision">When <c>false</c> is specified, an
        /// exception is raised if collision has been detected.</param>
        /// <returns></returns>
        protected override byte[] GetActivityLogBLOBCore(ActivityLogIdentifier objectId, int updateId, string columnName, bool ignoreCollision)
        {
            try
            {
                if (activityLogGetBLOBCmd == null)
                    this.CreateActivityLogGetBLOBCommand();
                SqlCommand cmd = activityLogGetBLOBCmd;
                cmd.Parameters["@p_activity_log_id"].Value = objectId.ActivityLogId;
                if (!ignoreCollision)
                    cmd.Parameters["@p_ignore_collision_"].Value = 1;
                else
                    cmd.Parameters["@p_ignore_collision_"].Value = 0;
                // The update id is sent with the row id so the procedure can answer through
                // @p_rc_: 2 if the row was changed since the caller read this update id, 3 if it
                // was removed.
                cmd.Parameters["@p_update_id_"].Value = updateId;
                // The column name travels to the stored procedure as an nvarchar(128) parameter
                // and is not spliced into any SQL text here.
                cmd.Parameters["@p_column_name_"].Value = columnName;

                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();

                // The result codes are 1 for success, 2 for an update collision that carries the
                // other user and time, and 3 for a delete collision that carries neither.
                // Collisions surface as SingleCollisionException, not as DALException.
                switch ((int)cmd.Parameters["@p_rc_"].Value)
                {
                    case 1:
                        // A NULL column comes back as null, the same result as the fall-through
                        // for unknown codes below.
                        if (cmd.Parameters["@p_blob_"].Value == System.DBNull.Value)
                            return null;
                        else
                            return (byte[])cmd.Parameters["@p_blob_"].Value;
                    case 2:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.UpdateCollisionDetected,
                            EntityClass.ActivityLog,
                            objectId,
                            CollisionType.Update,
                            (string)cmd.Parameters["@p_user_"].Value,
                            (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                    // A delete collision has no user or time to report, so null and
                    // DateTime.MinValue fill those slots.
                    case 3:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.DeleteCollisionDetected,
                            EntityClass.ActivityLog,
                            objectId,
                            CollisionType.Delete,
                            null,
                            System.DateTime.MinValue);
                }
                // Reached for any code other than 1, 2 or 3.
                return null;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Deletes a persistent stored ActivityLog object.
        /// </summary>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        /// <param name="activityLog">The object to be deleted.</param>
        public override void DeleteActivityLog(IActivityLog activityLog)
        {
            // Uses the repository-wide ignoreCollision setting.
            this.DeleteActivityLogCore(activityLog, this.ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ActivityLog object.
        /// </summary>
        /// <param name="activityLog">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteActivityLog(IActivityLog activityLog, bool ignoreCollision)
        {
            this.DeleteActivityLogCore(activityLog, ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ActivityLog object.
        /// </summary>
        /// <param name="activityLog">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteActivityLogCore(IActivityLog activityLog, bool ignoreCollision)
        {
            // A fresh save log makes this single delete its own unit of work.
            SaveLog saveLog = new SaveLog();
            try
            {
                this.DeleteActivityLogCore(activityLog, ignoreCollision, saveLog);
                // The log is applied on success and again in the catch, so entries recorded before
                // a collision still reach the object before the exception is rethrown.
                saveLog.ApplySaveLog();
            }
            catch (Exception)
            {
                saveLog.ApplySaveLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes a persistent stored ActivityLog object, it extends unit of work by inheriting the provided 
        /// save log.
        /// </summary>
        /// <param name="activityLog">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteActivityLogCore(IActivityLog activityLog, bool ignoreCollision, SaveLog saveLog)
        {
            // The save log passed in belongs to the caller, which applies it once its whole unit
            // of work is done.
            this.DeleteActivityLogEntityObjectCore(activityLog, ignoreCollision, saveLog);
        }

        /// <summary>
        /// Deletes a persistent stored ActivityLog object, updating the save log as it proceeds.
        /// </summary>
        /// <param name="activityLog">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        /// 
        protected override void DeleteActivityLogEntityObjectCore(IActivityLog activityLog, bool ignoreCollision, SaveLog saveLog)
        {
            SaveLogEntry sle = new SaveLogEntry();
            sle.EntityObject = activityLog;
            // Captured before the database call, so the log records the status the object had
            // going in.
            sle.PreSaveObjectStatus = activityLog.ObjectStatus;
            try
            {
                sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Delete;
                // The object's current UpdateId is sent. If another user saved the row after it
                // was read, the procedure reports a collision instead of deleting.
                this.DeleteActivityLog((ActivityLogIdentifier)activityLog.ObjectId, activityLog.UpdateId, ignoreCollision);
                // Reached only when the procedure returned a code other than 2 or 3.
                sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                // The entry is added only after the delete returned. A SqlException, which arrives
                // wrapped as DALException, adds no entry at all.
                saveLog.Add(sle);

                // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE DELETE PROCESS!!!
                saveLog.UpdateSaveLogForCascadeDelete(activityLog);
            }
            catch (SingleCollisionException ex)
            {
                // A delete collision means the row is already gone, so the object is still logged
                // as Deleted. An update collision logs it as Outdated, and the row stays in place.
                if (ex.Collision.CollisionType == CollisionType.Delete)
                    sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                else if (ex.Collision.CollisionType == CollisionType.Update)
                    sle.PostSaveObjectStatus = ObjectStatus.Outdated;
                // Logged before rethrowing so the caller's ApplySaveLog can mark the object even
                // though the call failed.
                saveLog.Add(sle);

                // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE DELETE PROCESS!!!
                if (ex.Collision.CollisionType == CollisionType.Delete)
                {
                    // Cascade handling follows only a delete collision, when the row no longer
                    // exists. After an update collision the row remains.
                    saveLog.UpdateSaveLogForCascadeDelete(activityLog);
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes a persistent stored ActivityLog object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ActivityLog</c> to be deleted.</param>
        /// <param name="updateId">The update id of the specified object.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteActivityLog(ActivityLogIdentifier objectId, int updateId)
        {
            this.DeleteActivityLogCore(objectId, updateId, this.ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ActivityLog object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ActivityLog</c> to be deleted.</param>
        /// <param name="updateId">The update stamp for the specified object.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteActivityLog(ActivityLogIdentifier objectId, int updateId, bool ignoreCollision)
        {
            this.DeleteActivityLogCore(objectId, updateId, ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ActivityLog object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ActivityLog</c> to be deleted.</param>
        /// <param name="updateId">The update stamp for the specified object.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteActivityLogCore(ActivityLogIdentifier objectId, int updateId, bool ignoreCollision)
        {
            // This is the lowest-level delete. It reports collisions only by exception and records
            // nothing in a save log.
            try
            {
                if (activityLogDeleteCmd == null)
                    this.CreateActivityLogDeleteCommand();
                SqlCommand cmd = activityLogDeleteCmd;
                cmd.Parameters["@p_activity_log_id"].Value = objectId.ActivityLogId;
                if (!ignoreCollision)
                    cmd.Parameters["@p_ignore_collision_"].Value = 1;
                else
                    cmd.Parameters["@p_ignore_collision_"].Value = 0;
                // The caller's last known update id, checked by the procedure and answered through
                // the codes below.
                cmd.Parameters["@p_update_id_"].Value = updateId;

                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();
                // Code 1 is success. A code outside 1 to 3 also returns without an exception.
                switch ((int)cmd.Parameters["@p_rc_"].Value)
                {
                    case 1:
                        break;
                    case 2:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.UpdateCollisionDetected,
                            EntityClass.ActivityLog,
                            objectId,
                            CollisionType.Update,
                            (string)cmd.Parameters["@p_user_"].Value,
                            (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                    case 3:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.DeleteCollisionDetected,
                            EntityClass.ActivityLog,
                            objectId,
                            CollisionType.Delete,
                            null,
                            System.DateTime.MinValue);
                }
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Saves a ActivityLog into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated.
        /// </summary>
        /// <param name="activityLog">The object to be saved.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        public override void SaveActivityLog(IActivityLog activityLog)
        {
            // Uses the repository-wide ignoreCollision setting.
            this.SaveActivityLogCore(activityLog, this.ignoreCollision);
        }

        /// <summary>
        /// Saves a ActivityLog into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated.
        /// </summary>
        /// <param name="activityLog">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        public override void SaveActivityLog(IActivityLog activityLog, bool ignoreCollision)
        {
            this.SaveActivityLogCore(activityLog, ignoreCollision);
        }

        /// <summary>
        /// Saves a ActivityLog into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This method
        /// treats the entire save process as if it were within a single unit of work.
        /// </summary>
        /// <param name="activityLog">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override void SaveActivityLogCore(IActivityLog activityLog, bool ignoreCollision)
        {
            // A fresh save log makes this save its own unit of work. The log is applied on success
            // and also before any exception is rethrown.
            SaveLog saveLog = new SaveLog();
            try
            {
                this.SaveActivityLogCore(activityLog, ignoreCollision, saveLog);
                saveLog.ApplySaveLog();
            }
            catch (Exception)
            {
                saveLog.ApplySaveLog();
                // Set after ApplySaveLog, so the object ends up flagged as unsaved whatever the
                // log applied to it.
                activityLog.HasUncommittedChanges = true;
                throw;
            }
        }

        /// <summary>
        /// Saves a ActivityLog into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This 
        /// method extends a unit of work by inheriting the provided save log.
        /// </summary>
        /// <param name="activityLog">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override void SaveActivityLogCore(IActivityLog activityLog, bool ignoreCollision, SaveLog saveLog)
        {
            // An object marked for deletion is deleted through the same save log instead of being
            // written.
            if (activityLog.MarkedForDeletion)
            {
                this.DeleteActivityLogCore(activityLog, ignoreCollision, saveLog);
            }
            else
            {
                // WARNING: This object does not ascend or decend in the class composition hierarchy
                // so we can save ourselves alittle by using the direct instance of the save 
                // command for the saving of the entity object. however, if this class
                // should ever ascend or decend both of these call would have to changed to
                // self-referential recursive calls in order to reflect the change.
                this.SaveActivityLogEntityObjectCore(activityLog, ignoreCollision, saveLog);
            }
        }

        /// <summary>
        /// Saves a ActivityLog into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This 
        /// method extends a unit of work by inheriting the provided save log.
        /// </summary>
        /// <param name="activityLog">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override bool SaveActivityLogEntityObjectCore(IActivityLog activityLog, bool ignoreCollision, SaveLog saveLog)
        {
            bool isNew;
            SaveLogEntry sle = new SaveLogEntry();
            sle.EntityObject = activityLog;
            sle.PreSaveObjectStatus = activityLog.ObjectStatus;

            try
            {
                SqlCommand cmd;
                try
                {
                    // No identifier means the object has never been stored, so it is inserted.
                    // Otherwise it is updated, with collision checking against UpdateId.
                    isNew = !activityLog.ObjectId.HasValue;
                    if (isNew)
                    {
                        sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Insert;
                        if (activityLogInsertCmd == null)
                            this.CreateActivityLogInsertCommand();
                        cmd = activityLogInsertCmd;
                    }
                    else
                    {
                        sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Update;
                        if (activityLogUpdateCmd == null)
                            this.CreateActivityLogUpdateCommand();
                        cmd = activityLogUpdateCmd;
                        // ActivityLogId is expected to have a value whenever ObjectId does.
                        // Reading .Value throws InvalidOperationException if it does not.
                        cmd.Parameters["@p_activity_log_id"].Value = activityLog.ActivityLogId.Value;
                        if (!ignoreCollision)
                            cmd.Parameters["@p_ignore_collision_"].Value = 1;
                        else
                            cmd.Parameters["@p_ignore_collision_"].Value = 0;
                        // @p_update_id_ is InputOutput on update. It sends the update id last read
                        // and brings back the new one, which is read below.
                        cmd.Parameters["@p_update_id_"].Value = activityLog.UpdateId;
                    }

                    // The _DBObjectValue properties supply the value already in database form, and
                    // the cached parameter takes it as it is.
                    cmd.Parameters["@p_activity_details"].Value = activityLog.ActivityDetails_DBObjectValue;
                    cmd.Parameters["@p_activity_type"].Value = activityLog.ActivityType_DBObjectValue;
                    // On insert the user is input only. On update, @p_user_ is InputOutput: it
                    // sends this repository's user and, on an update collision, returns the user
                    // who made the other change, which the exception below reports.
                    cmd.Parameters["@p_user_"].Value = this.user;

                    this.BeforeCommandExecute();
                    cmd.ExecuteNonQuery();

                    // The insert command has no @p_rc_, so inserts are never checked for
                    // collisions.
                    if (isNew)
                    {
                        sle.PostSaveObjectStatus = ObjectStatus.Existing;
                        activityLog.BeginEdit();
                        ActivityLogIdentifier tId = new ActivityLogIdentifier();
                        // The insert procedure generates the identifier and returns it as an
                        // output. The object gains an ObjectId only after a successful insert, and
                        // that is what makes its next save an update.
                        tId.ActivityLogId = (System.Guid)cmd.Parameters["@p_activity_log_id"].Value;
                        activityLog.ObjectId = tId;
                        // The creation time and the last update time both come from @p_update_ts_,
                        // so they are equal right after an insert.
                        activityLog.CreateTimestamp = (System.DateTime)cmd.Parameters["@p_update_ts_"].Value;
                        activityLog.CreateUser = this.user;
                    }
                    else
                    {
                        // These are the same codes as in delete: 1 for success, 2 when someone
                        // else changed the row, 3 when someone else removed it.
                        switch ((int)cmd.Parameters["@p_rc_"].Value)
                        {
                            case 1:
                                sle.PostSaveObjectStatus = ObjectStatus.Existing;
                                activityLog.BeginEdit();
                                activityLog.ObjectId = activityLog.ObjectId;
                                activityLog.CreateTimestamp = activityLog.CreateTimestamp;
                                activityLog.CreateUser = activityLog.CreateUser;
                                break;
                            case 2:
                                throw new SingleCollisionException(
                                    RepositoryExceptionMessage.UpdateCollisionDetected,
                                    activityLog.EntityClass,
                                    activityLog.ObjectId,
                                    CollisionType.Update,
                                    (string)cmd.Parameters["@p_user_"].Value,
                                    (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                            case 3:
                                throw new SingleCollisionException(
                                    RepositoryExceptionMessage.DeleteCollisionDetected,
                                    activityLog.EntityClass,
                                    activityLog.ObjectId,
                                    CollisionType.Delete,
                                    null,
                                    System.DateTime.MinValue);
                        }
                    }

                    // Reached only after an insert or a successful update, because both collision
                    // codes throw before this point.
                    activityLog.LastUpdateTimestamp = (System.DateTime)cmd.Parameters["@p_update_ts_"].Value;
                    activityLog.LastUpdateUser = this.user;

                    // The new update id returned by the procedure, against which the next save or
                    // delete of this object is checked. DBNull becomes 0.
                    if (cmd.Parameters["@p_update_id_"].Value == System.DBNull.Value)
                        activityLog.UpdateId = 0;
                    else
                        activityLog.UpdateId = (System.Int32)cmd.Parameters["@p_update_id_"].Value;

                    // The entry is logged only once every field has been refreshed. An exception
                    // before this point leaves no success entry.
                    saveLog.Add(sle);
                }
                catch (SingleCollisionException ex)
                {
                    if (ex.Collision.CollisionType == CollisionType.Delete)
                        sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                    else if (ex.Collision.CollisionType == CollisionType.Update)
                        sle.PostSaveObjectStatus = ObjectStatus.Outdated;
                    // Logged before rethrowing so the outer ApplySaveLog can mark the object
                    // Deleted or Outdated.
                    saveLog.Add(sle);

                    // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE SAVE PROCESS!!!
                    if (ex.Collision.CollisionType == CollisionType.Delete)
                        saveLog.UpdateSaveLogForCascadeDelete(activityLog);

                    throw;
                }
                catch (SqlException e)
                {
                    // Collisions leave through the handler above as SingleCollisionException. Only
                    // SqlException becomes DALException.
                    throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
                }
            }
            finally
            {
                // The outer finally closes the connection after the inner handlers have run, on
                // every path.
                this.AfterCommandExecute();
            }
            // Reached only when no exception escaped. It tells whether this save was an insert.
            return isNew;
        }

        /// <summary>
        /// Method called after the completion of the loading/rehydration of a ActivityLog.
        /// </summary>
        /// <remarks>This method serves no useful purpose to this particular implementation of
        /// a <c>Repository</c> class, however it may be overloaded in a subclass to perform 
        /// custom post-loading business logic. By providing this method, we facilitate DAL
        /// specific customization without having to modify DAL source code.</remarks>
        /// <param name="activityLog">The loading object.</param>
        /// <returns>A possibly modified <c>ActivityLog</c>.</returns>
        protected virtual IActivityLog OnActivityLogLoad(IActivityLog activityLog)
        {
            // Whatever this returns is what Get and Find hand back. It receives null from
            // GetActivityLog when no row was found.
            return activityLog;
        }
        #endregion ActivityLog

        #region ArchiveCategory

        /// <summary>
        /// Finds, reads, and populates persistent stored ArchiveCategory objects into a 
        /// collection according to specified criteria. The object's state will be set
        /// to the <c>ObjectStatus.Existing</c> value.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <returns>
        /// A <c>IArchiveCategoryList</c> containing the objects found as specified above.</returns>
        public override IArchiveCategoryList FindArchiveCategory(int maxCount, SearchCondition searchCondition)
        {
            return FindArchiveCategory(maxCount, searchCondition, (SortSpecification)null, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ArchiveCategory objects into a 
        /// collection according to specified criteria. The object's state will be set
        /// to the <c>ObjectStatus.Existing</c> value.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="sortSpecification">The sorting specification to be used in determining the 
        /// sort order of the objects found.</param>
        /// <returns>A <c>IArchiveCategoryList</c> containing the objects found as specified above.</returns>
        public override IArchiveCategoryList FindArchiveCategory(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification)
        {
            return FindArchiveCategory(maxCount, searchCondition, sortSpecification, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ArchiveCategory objects into a 
        /// collection according to specified criteria. This method will first attempt to 
        /// locate the objects in a provided context's cache and if found, use that object instead 
        /// of populating a new object. This method will also add new objects into the 
        /// provided context.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="context">The context in which to check to see if the object has already been loaded
        /// and add new ones in.</param>
        /// <returns></returns>
        public override IArchiveCategoryList FindArchiveCategory(int maxCount, SearchCondition searchCondition, IEntityObjectContext context)
        {
            return FindArchiveCategory(maxCount, searchCondition, (SortSpecification)null, context);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ArchiveCategory objects into a 
        /// collection according to specified criteria. This method will first attempt to 
        /// locate the objects in a provided context's cache and if found, use that object instead 
        /// of populating a new object. This method will also add new objects into the 
        /// provided context.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="sortSpecification">The sorting specification to be used in determining the 
        /// sort order of the objects found.</param>
        /// <param name="context">The context in which to check to see if the object has already been loaded
        /// and add new ones in.</param>
        /// <returns></returns>
        public override IArchiveCategoryList FindArchiveCategory(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification, IEntityObjectContext context)
        {
            // Closed in finally as well, so a failure while reading leaves no reader open on a
            // kept-open connection.
            SqlDataReader sdr = null;
            try
            {
                string cmdText = "SELECT ";
                // Any negative count drops TOP, as in FindActivityLog. For example, 10 gives
                // "SELECT TOP 10 [archive_category_id],...".
                if (maxCount > -1)
                    cmdText += "TOP " + maxCount.ToString("d") + " ";
                // The column order must match CreateArchiveCategoryFromSqlDataReader: 0
                // archive_category_id, 1 category_name, 2 create_datetime, 3 create_user, 4
                // update_datetime, 5 update_id, 6 update_user.
                cmdText += "[archive_category_id]," +
                    "[category_name]," +
                    "[create_datetime]," +
                    "[create_user]," +
                    "[update_datetime]," +
                    "[update_id]," +
                    "[update_user] " +
                    "FROM [archive_category]";

                // build the search condition clause...
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = commandTimeout;
                cmd.Connection = this.connection;

                string whereClause;
                ArrayList whereClauseParameters;
                // For a null or empty condition no WHERE is added and no parameters are attached,
                // so every category is read up to the TOP limit.
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                if ((whereClause != null) && (whereClause != ""))
                {
                    cmdText += " WHERE " + whereClause;
                    foreach (SqlParameter p in whereClauseParameters)
                        cmd.Parameters.Add(p);
                }

                // build the sort specification clause...
                string orderByClause;
                // A sort passed in takes precedence over ArchiveCategorySortSpecification. With
                // neither set, the order of rows is not defined.
                if (sortSpecification == null)
                    orderByClause = this.BuildOrderByClause(this.archiveCategorySortSpecification);
                else
                    orderByClause = this.BuildOrderByClause(sortSpecification);

                if ((orderByClause != null) && (orderByClause != ""))
                {
                    cmdText += " ORDER BY " + orderByClause;
                }

                // execute the query
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                this.BeforeCommandExecute();
                sdr = cmd.ExecuteReader();
                IArchiveCategoryList results = (IArchiveCategoryList)classFactory.GetEntityListObject(EntityClass.ArchiveCategory);

                // No rows give an empty list, never null.
                if (sdr.HasRows)
                {
                    if (context == null)
                        while (sdr.Read())
                            results.Add(this.CreateArchiveCategoryFromSqlDataReader(sdr));
                    else
                        while (sdr.Read())
                        {
                            // An object already held in the context is reused unchanged. Fresh
                            // rows are built but not added to the context here.
                            IArchiveCategory ol;
                            ArchiveCategoryIdentifier? objectID = this.CreateArchiveCategoryIdentifierFromSqlDataReader(sdr, 0);
                            if (objectID == null)
                            {
                                // this situation should NOT occur - just for safety sake...
                                results.Add(this.CreateArchiveCategoryFromSqlDataReader(sdr));
                            }
                            else if ((ol = (IArchiveCategory)context.Get(objectID.Value)) == null)
                                results.Add(this.CreateArchiveCategoryFromSqlDataReader(sdr));
                            else
                                results.Add(ol);
                        }
                }

                sdr.Close();
                return results;
            }
            catch (SqlException e)
            {
                // Only SqlException is wrapped as DALException.
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                if (sdr != null) sdr.Close();
                this.AfterCommandExecute();
            }
        }
        /// <summary>
        /// Gets an array list of identifiers for ArchiveCategory objects that match the
        /// specified parameter conditions.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="propertyName">The query parameter property to be used in
        /// locating the associated objects.</param>
        /// <param name="value">The query parameter value to be used in locating
        /// the associated objects.</param>
        /// <returns>And array list of the identifier objects</returns>
        public override ArrayList GetAssociatedArchiveCategoryIds(int maxCount, ArchiveCategoryPropertyName propertyName, object value)
        {
            try
            {
                string cmdText = "SELECT ";
                if (maxCount > -1)
                    cmdText += "TOP " + maxCount.ToString("d") + " ";
                cmdText += "[archive_category_id] FROM [archive_category]";

                // build the search condition clause...

                SearchCondition searchCondition = new SearchCondition().AppendSearchCondition(
                    propertyName,
                    SearchConditionExpressionOperator.Equal,
                    value);
                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                // WHERE is appended without a test. The condition built above always carries one
                // equality comparison.
                cmdText += " WHERE " + whereClause;

                // execute the query
                SqlCommand cmd = new SqlCommand(cmdText, this.connection);
                cmd.CommandTimeout = commandTimeout;
                cmd.CommandType = CommandType.Text;
                foreach (SqlParameter p in whereClauseParameters)
                    cmd.Parameters.Add(p);

                this.BeforeCommandExecute();
                SqlDataReader sdr = cmd.ExecuteReader();
                ArrayList results = new ArrayList();

                if (sdr.HasRows)
                {
                    while (sdr.Read())
                        results.Add(this.CreateArchiveCategoryIdentifierFromSqlDataReader(sdr, 0));

                }

                sdr.Close();
                return results;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// The sort used by FindArchiveCategory when none is passed. Null means no ORDER BY.
        /// </summary>
        public SortSpecification ArchiveCategorySortSpecification
        {
            get
            {
                return this.archiveCategorySortSpecification;
            }
            set
            {
                this.archiveCategorySortSpecification = value;
            }
        }
        /// <summary>
        /// Read once, by the constructor, to seed ArchiveCategorySortSpecification.
        /// </summary>
        public virtual SortSpecification ArchiveCategoryDefaultSortSpecification
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes multiple persistent stored ArchiveCategory objects according to the given 
        /// criteria.
        /// </summary>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <exception cref="DALException">If the specified search condition is empty.</exception>
        protected override void DeleteArchiveCategory(SearchCondition searchCondition)
        {
            // Refuses a null or empty condition so that a DELETE with no WHERE, which would remove
            // every category, is never sent. No collision check or save log applies on this path.
            if ((searchCondition == null) || (searchCondition.IsNullCondition()))
                throw new DALException(RepositoryExceptionMessage.NonEmptySearchConditionRequired);

            try
            {
                // prepocess
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = commandTimeout;
                cmd.Connection = this.connection;

                // build the cmd text
                string cmdText = "DELETE FROM [archive_category]";
                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                if ((whereClause != null) && (whereClause != ""))
                {
                    cmdText += " WHERE " + whereClause;
                    foreach (SqlParameter p in whereClauseParameters)
                        cmd.Parameters.Add(p);
                }

                // execute the command
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Retrieves a ArchiveCategory object with the specified identifier object.
        /// </summary>
        /// <param name="objectID">An identifier object.</param>
        /// <returns>A ArchiveCategory object</returns>
        public override IArchiveCategory GetArchiveCategory(ArchiveCategoryIdentifier objectId)
        {
            return this.GetArchiveCategory(objectId, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Retrieves a ArchiveCategory object with the specified identifier object. This method
        /// will first attempt to ocate the object in a provided context's cache and if found,
        /// use that object instead of populating a new object. This method will also add any
        /// new objects into the provided context.
        /// </summary>
        /// <param name="objectID">An identifier object.</param>
        /// <param name="context">The context in which to check to see if the object has already been 
        /// loaded and add new ones in.</param>
        /// <returns>A ArchiveCategory object</returns>        
        public override IArchiveCategory GetArchiveCategory(ArchiveCategoryIdentifier objectId, IEntityObjectContext context)
        {
            try
            {
                IArchiveCategory cobj = null;
                // A context hit returns the cached object without calling the database.
                if (
                    (context == null) ||
                    ((context != null) && ((cobj = (IArchiveCategory)context.Get(objectId)) == null)))
                {
                    if (archiveCategoryGetCmd == null)
                        this.CreateArchiveCategoryGetCommand();
                    SqlCommand cmd = archiveCategoryGetCmd;
                    cmd.Parameters["@p_archive_category_id"].Value = objectId.ArchiveCategoryId;
                    this.BeforeCommandExecute();
                    cmd.ExecuteNonQuery();

                    // Any code other than 1 leaves cobj null, and null is what is returned.
                    if ((int)cmd.Parameters["@p_rc_"].Value == 1)
                    {
                        cobj = (IArchiveCategory)classFactory.GetEntityObject(EntityClass.ArchiveCategory);
                        cobj.ObjectId = objectId;
                        if (cmd.Parameters["@p_category_name"].Value == System.DBNull.Value)
                        {
                            cobj.CategoryName = null;
                        }
                        else
                        {
                            cobj.CategoryName = (System.String)cmd.Parameters["@p_category_name"].Value;
                        }
                        if (cmd.Parameters["@p_create_datetime"].Value == System.DBNull.Value) cobj.CreateTimestamp = null; else cobj.CreateTimestamp = (System.DateTime)cmd.Parameters["@p_create_datetime"].Value;
                        if (cmd.Parameters["@p_create_user"].Value == System.DBNull.Value) cobj.CreateUser = null; else cobj.CreateUser = (System.String)cmd.Parameters["@p_create_user"].Value;
                        if (cmd.Parameters["@p_update_datetime"].Value == System.DBNull.Value) cobj.LastUpdateTimestamp = null; else cobj.LastUpdateTimestamp = (System.DateTime)cmd.Parameters["@p_update_datetime"].Value;
                        // A DBNull update id reads as 0, and that is the value later sent for
                        // collision checks.
                        if (cmd.Parameters["@p_update_id"].Value == System.DBNull.Value) cobj.UpdateId = 0; else cobj.UpdateId = (System.Int32)cmd.Parameters["@p_update_id"].Value;
                        if (cmd.Parameters["@p_update_user"].Value == System.DBNull.Value) cobj.LastUpdateUser = null; else cobj.LastUpdateUser = (System.String)cmd.Parameters["@p_update_user"].Value;
                        cobj.ObjectStatus = ObjectStatus.Existing;
                        cobj.HasUncommittedChanges = false;
                    }

                    // A read object joins the context for later Gets with the same context.
                    if (context != null)
                        context.Add(cobj);
                }

                // Also runs for objects taken from the context.
                return this.OnArchiveCategoryLoad(cobj);
            }
            catch (SqlException ex)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, ex);
            }
            finally
            {
                // Also runs on a context hit, where closing the already closed connection does
                // nothing.
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ArchiveCategory object. Calling this method will throw a <c>DALException</c>
        /// if data collision is detected and the <c>IgnoreCollision</c>
        /// property has been set to true.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ArchiveCategory</c> BLOB.</param>
        /// <param name="updateId">The update stamp value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <returns>A array of bytes containing the BLOB data. A value of null
        /// is returned if the BLOB data does NOT exist.</returns>
        public override byte[] GetArchiveCategoryBLOB(ArchiveCategoryIdentifier objectId, int updateId, string columnName)
        {
            // Uses the repository-wide ignoreCollision setting.
            return this.GetArchiveCategoryBLOBCore(objectId, updateId, columnName, this.ignoreCollision);
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ArchiveCategory object.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ArchiveCategory</c> BLOB.</param>
        /// <param name="updateId">The update stamp value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <param name="ignoreCollision">When <c>false</c> is specified, an
        /// exception is raised if collision has been detected.</param>
        /// <returns>A byte arry - a byte representation of the BLOB data.</returns>
        public override byte[] GetArchiveCategoryBLOB(ArchiveCategoryIdentifier objectId, int updateId, string columnName, bool ignoreCollision)
        {
            return this.GetArchiveCategoryBLOBCore(objectId, updateId, columnName, ignoreCollision);
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ArchiveCategory object.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ArchiveCategory</c> BLOB.</param>
        /// <param name="updateId">The update ID value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <param name="ignoreCollision">When <c>false</c> is specified, an
        /// exception is raised if collision has been detected.</param>
        /// <returns></returns>
        protected override byte[] GetArchiveCategoryBLOBCore(ArchiveCategoryIdentifier objectId, int updateId, string columnName, bool ignoreCollision)
        {
            try
            {
                if (archiveCategoryGetBLOBCmd == null)
                    this.CreateArchiveCategoryGetBLOBCommand();
                SqlCommand cmd = archiveCategoryGetBLOBCmd;
                cmd.Parameters["@p_archive_category_id"].Value = objectId.ArchiveCategoryId;
                if (!ignoreCollision)
                    cmd.Parameters["@p_ignore_collision_"].Value = 1;
                else
                    cmd.Parameters["@p_ignore_collision_"].Value = 0;
                cmd.Parameters["@p_update_id_"].Value = updateId;
                cmd.Parameters["@p_column_name_"].Value = columnName;

                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();

                // 1 returns the bytes or null, 2 and 3 throw SingleCollisionException for update
                // and delete collisions, and any other code returns null.
                switch ((int)cmd.Parameters["@p_rc_"].Value)
                {
                    case 1:
                        if (cmd.Parameters["@p_blob_"].Value == System.DBNull.Value)
                            return null;
                        else
                            return (byte[])cmd.Parameters["@p_blob_"].Value;
                    case 2:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.UpdateCollisionDetected,
                            EntityClass.ArchiveCategory,
                            objectId,
                            CollisionType.Update,
                            (string)cmd.Parameters["@p_user_"].Value,
                            (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                    case 3:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.DeleteCollisionDetected,
                            EntityClass.ArchiveCategory,
                            objectId,
                            CollisionType.Delete,
                            null,
                            System.DateTime.MinValue);
                }
                return null;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Deletes a persistent stored ArchiveCategory object.
        /// </summary>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        /// <param name="archiveCategory">The object to be deleted.</param>
        public override void DeleteArchiveCategory(IArchiveCategory archiveCategory)
        {
            this.DeleteArchiveCategoryCore(archiveCategory, this.ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ArchiveCategory object.
        /// </summary>
        /// <param name="archiveCategory">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteArchiveCategory(IArchiveCategory archiveCategory, bool ignoreCollision)
        {
            this.DeleteArchiveCategoryCore(archiveCategory, ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ArchiveCategory object.
        /// </summary>
        /// <param name="archiveCategory">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteArchiveCategoryCore(IArchiveCategory archiveCategory, bool ignoreCollision)
        {
            // A save log of its own makes this delete a single unit of work. The log is applied on
            // both the success and the failure path.
            SaveLog saveLog = new SaveLog();
            try
            {
                this.DeleteArchiveCategoryCore(archiveCategory, ignoreCollision, saveLog);
                saveLog.ApplySaveLog();
            }
            catch (Exception)
            {
                saveLog.ApplySaveLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes a persistent stored ArchiveCategory object, it extends unit of work by inheriting the provided 
        /// save log.
        /// </summary>
        /// <param name="archiveCategory">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteArchiveCategoryCore(IArchiveCategory archiveCategory, bool ignoreCollision, SaveLog saveLog)
        {
            this.DeleteArchiveCategoryEntityObjectCore(archiveCategory, ignoreCollision, saveLog);
        }

        /// <summary>
        /// Deletes a persistent stored ArchiveCategory object, updating the save log as it proceeds.
        /// </summary>
        /// <param name="archiveCategory">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        /// 
        protected override void DeleteArchiveCategoryEntityObjectCore(IArchiveCategory archiveCategory, bool ignoreCollision, SaveLog saveLog)
        {
            // The pre-delete status is captured before the call, so the log can record the change.
            SaveLogEntry sle = new SaveLogEntry();
            sle.EntityObject = archiveCategory;
            sle.PreSaveObjectStatus = archiveCategory.ObjectStatus;
            try
            {
                sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Delete;
                this.DeleteArchiveCategory((ArchiveCategoryIdentifier)archiveCategory.ObjectId, archiveCategory.UpdateId, ignoreCollision);
                sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                saveLog.Add(sle);

                // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE DELETE PROCESS!!!
                saveLog.UpdateSaveLogForCascadeDelete(archiveCategory);
            }
            catch (SingleCollisionException ex)
            {
                // A delete collision logs the object as Deleted because the row is already gone.
                // An update collision logs it as Outdated.
                if (ex.Collision.CollisionType == CollisionType.Delete)
                    sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                else if (ex.Collision.CollisionType == CollisionType.Update)
                    sle.PostSaveObjectStatus = ObjectStatus.Outdated;
                // Logged before the rethrow so the outer ApplySaveLog still updates the object.
                saveLog.Add(sle);

                // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE DELETE PROCESS!!!
                if (ex.Collision.CollisionType == CollisionType.Delete)
                {
                    saveLog.UpdateSaveLogForCascadeDelete(archiveCategory);
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes a persistent stored ArchiveCategory object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ArchiveCategory</c> to be deleted.</param>
        /// <param name="updateId">The update id of the specified object.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteArchiveCategory(ArchiveCategoryIdentifier objectId, int updateId)
        {
            this.DeleteArchiveCategoryCore(objectId, updateId, this.ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ArchiveCategory object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ArchiveCategory</c> to be deleted.</param>
        /// <param name="updateId">The update stamp for the specified object.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteArchiveCategory(ArchiveCategoryIdentifier objectId, int updateId, bool ignoreCollision)
        {
            this.DeleteArchiveCategoryCore(objectId, updateId, ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ArchiveCategory object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ArchiveCategory</c> to be deleted.</param>
        /// <param name="updateId">The update stamp for the specified object.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteArchiveCategoryCore(ArchiveCategoryIdentifier objectId, int updateId, bool ignoreCollision)
        {
            // Sends the identifier and last known update id. Codes 2 and 3 come back as
            // SingleCollisionException, and nothing is logged here.
            try
            {
                if (archiveCategoryDeleteCmd == null)
                    this.CreateArchiveCategoryDeleteCommand();
                SqlCommand cmd = archiveCategoryDeleteCmd;
                cmd.Parameters["@p_archive_category_id"].Value = objectId.ArchiveCategoryId;
                if (!ignoreCollision)
                    cmd.Parameters["@p_ignore_collision_"].Value = 1;
                else
                    cmd.Parameters["@p_ignore_collision_"].Value = 0;
                cmd.Parameters["@p_update_id_"].Value = updateId;

                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();
                // 1 is success. Codes outside 1 to 3 also return quietly.
                switch ((int)cmd.Parameters["@p_rc_"].Value)
                {
                    case 1:
                        break;
                    case 2:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.UpdateCollisionDetected,
                            EntityClass.ArchiveCategory,
                            objectId,
                            CollisionType.Update,
                            (string)cmd.Parameters["@p_user_"].Value,
                            (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                    case 3:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.DeleteCollisionDetected,
                            EntityClass.ArchiveCategory,
                            objectId,
                            CollisionType.Delete,
                            null,
                            System.DateTime.MinValue);
                }
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Saves a ArchiveCategory into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated.
        /// </summary>
        /// <param name="archiveCategory">The object to be saved.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        public override void SaveArchiveCategory(IArchiveCategory archiveCategory)
        {
            this.SaveArchiveCategoryCore(archiveCategory, this.ignoreCollision);
        }

        /// <summary>
        /// Saves a ArchiveCategory into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated.
        /// </summary>
        /// <param name="archiveCategory">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        public override void SaveArchiveCategory(IArchiveCategory archiveCategory, bool ignoreCollision)
        {
            this.SaveArchiveCategoryCore(archiveCategory, ignoreCollision);
        }

        /// <summary>
        /// Saves a ArchiveCategory into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This method
        /// treats the entire save process as if it were within a single unit of work.
        /// </summary>
        /// <param name="archiveCategory">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override void SaveArchiveCategoryCore(IArchiveCategory archiveCategory, bool ignoreCollision)
        {
            // Applies the log on success and on failure. On failure the category is also flagged
            // as having uncommitted changes before rethrowing.
            SaveLog saveLog = new SaveLog();
            try
            {
                this.SaveArchiveCategoryCore(archiveCategory, ignoreCollision, saveLog);
                saveLog.ApplySaveLog();
            }
            catch (Exception)
            {
                saveLog.ApplySaveLog();
                archiveCategory.HasUncommittedChanges = true;
                throw;
            }
        }

        /// <summary>
        /// Saves a ArchiveCategory into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This 
        /// method extends a unit of work by inheriting the provided save log.
        /// </summary>
        /// <param name="archiveCategory">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override void SaveArchiveCategoryCore(IArchiveCategory archiveCategory, bool ignoreCollision, SaveLog saveLog)
        {
            // Marked objects are routed to delete within the same save log.
            if (archiveCategory.MarkedForDeletion)
            {
                this.DeleteArchiveCategoryCore(archiveCategory, ignoreCollision, saveLog);
            }
            else
            {
                // WARNING: This object does not ascend or decend in the class composition hierarchy
                // so we can save ourselves alittle by using the direct instance of the save 
                // command for the saving of the entity object. however, if this class
                // should ever ascend or decend both of these call would have to changed to
                // self-referential recursive calls in order to reflect the change.
                this.SaveArchiveCategoryEntityObjectCore(archiveCategory, ignoreCollision, saveLog);
            }
        }

        /// <summary>
        /// Saves a ArchiveCategory into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This 
        /// method extends a unit of work by inheriting the provided save log.
        /// </summary>
        /// <param name="archiveCategory">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override bool SaveArchiveCategoryEntityObjectCore(IArchiveCategory archiveCategory, bool ignoreCollision, SaveLog saveLog)
        {
            bool isNew;
            SaveLogEntry sle = new SaveLogEntry();
            sle.EntityObject = archiveCategory;
            sle.PreSaveObjectStatus = archiveCategory.ObjectStatus;

            try
            {
                SqlCommand cmd;
                try
                {
                    // Without an identifier the category is inserted; with one it is updated and
                    // checked against its UpdateId.
                    isNew = !archiveCategory.ObjectId.HasValue;
                    if (isNew)
                    {
                        sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Insert;
                        if (archiveCategoryInsertCmd == null)
                            this.CreateArchiveCategoryInsertCommand();
                        cmd = archiveCategoryInsertCmd;
                    }
                    else
                    {
                        sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Update;
                        if (archiveCategoryUpdateCmd == null)
                            this.CreateArchiveCategoryUpdateCommand();
                        cmd = archiveCategoryUpdateCmd;
                        // The id and the update id are set only for update, because the insert
                        // command has neither as an input.
                        cmd.Parameters["@p_archive_category_id"].Value = archiveCategory.ArchiveCategoryId.Value;
                        if (!ignoreCollision)
                            cmd.Parameters["@p_ignore_collision_"].Value = 1;
                        else
                            cmd.Parameters["@p_ignore_collision_"].Value = 0;
                        // InputOutput: it sends the known update id and receives the new one.
                        cmd.Parameters["@p_update_id_"].Value = archiveCategory.UpdateId;
                    }

                    cmd.Parameters["@p_category_name"].Value = archiveCategory.CategoryName_DBObjectValue;
                    // Input on insert. On update it also returns the other user when a collision
                    // occurs.
                    cmd.Parameters["@p_user_"].Value = this.user;

                    this.BeforeCommandExecute();
                    cmd.ExecuteNonQuery();

                    // Inserts are not checked for collisions, because the insert command has no
                    // @p_rc_.
                    if (isNew)
                    {
                        sle.PostSaveObjectStatus = ObjectStatus.Existing;
                        archiveCategory.BeginEdit();
                        ArchiveCategoryIdentifier tId = new ArchiveCategoryIdentifier();
                        // The GUID is generated by the insert procedure. Assigning it here turns
                        // the next save into an update.
                        tId.ArchiveCategoryId = (System.Guid)cmd.Parameters["@p_archive_category_id"].Value;
                        archiveCategory.ObjectId = tId;
                        archiveCategory.CreateTimestamp = (System.DateTime)cmd.Parameters["@p_update_ts_"].Value;
                        archiveCategory.CreateUser = this.user;
                    }
                    else
                    {
                        // 1 is success, 2 means changed by another user, 3 means removed by
                        // another user.
                        switch ((int)cmd.Parameters["@p_rc_"].Value)
                        {
                            case 1:
                                sle.PostSaveObjectStatus = ObjectStatus.Existing;
                                archiveCategory.BeginEdit();
                                archiveCategory.ObjectId = archiveCategory.ObjectId;
                                archiveCategory.CreateTimestamp = archiveCategory.CreateTimestamp;
                                archiveCategory.CreateUser = archiveCategory.CreateUser;
                                break;
                            case 2:
                                throw new SingleCollisionException(
                                    RepositoryExceptionMessage.UpdateCollisionDetected,
                                    archiveCategory.EntityClass,
                                    archiveCategory.ObjectId,
                                    CollisionType.Update,
                                    (string)cmd.Parameters["@p_user_"].Value,
                                    (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                            case 3:
                                throw new SingleCollisionException(
                                    RepositoryExceptionMessage.DeleteCollisionDetected,
                                    archiveCategory.EntityClass,
                                    archiveCategory.ObjectId,
                                    CollisionType.Delete,
                                    null,
                                    System.DateTime.MinValue);
                        }
                    }

                    // The time and user of this save. After an insert they equal the creation
                    // values.
                    archiveCategory.LastUpdateTimestamp = (System.DateTime)cmd.Parameters["@p_update_ts_"].Value;
                    archiveCategory.LastUpdateUser = this.user;

                    // Stores the new update id for the next collision check. DBNull becomes 0.
                    if (cmd.Parameters["@p_update_id_"].Value == System.DBNull.Value)
                        archiveCategory.UpdateId = 0;
                    else
                        archiveCategory.UpdateId = (System.Int32)cmd.Parameters["@p_update_id_"].Value;

                    // The success entry is logged only after every field has been refreshed.
                    saveLog.Add(sle);
                }
                catch (SingleCollisionException ex)
                {
                    // Collision entries are logged before the rethrow. Only a delete collision
                    // also triggers cascade handling.
                    if (ex.Collision.CollisionType == CollisionType.Delete)
                        sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                    else if (ex.Collision.CollisionType == CollisionType.Update)
                        sle.PostSaveObjectStatus = ObjectStatus.Outdated;
                    saveLog.Add(sle);

                    // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE SAVE PROCESS!!!
                    if (ex.Collision.CollisionType == CollisionType.Delete)
                        saveLog.UpdateSaveLogForCascadeDelete(archiveCategory);

                    throw;
                }
                catch (SqlException e)
                {
                    throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
                }
            }
            finally
            {
                // Closes the connection on every path unless it is being kept open.
                this.AfterCommandExecute();
            }
            // Reached only without an exception. It is true when the save inserted.
            return isNew;
        }

        /// <summary>
        /// Method called after the completion of the loading/rehydration of a ArchiveCategory.
        /// </summary>
        /// <remarks>This method serves no useful purpose to this particular implementation of
        /// a <c>Repository</c> class, however it may be overloaded in a subclass to perform 
        /// custom post-loading business logic. By providing this method, we facilitate DAL
        /// specific customization without having to modify DAL source code.</remarks>
        /// <param name="archiveCategory">The loading object.</param>
        /// <returns>A possibly modified <c>ArchiveCategory</c>.</returns>
        protected virtual IArchiveCategory OnArchiveCategoryLoad(IArchiveCategory archiveCategory)
        {
            // The return value replaces the loaded object. Get passes null here when no row was
            // found.
            return archiveCategory;
        }
        #endregion ArchiveCategory

        #region ArchivedFile

        /// <summary>
        /// Finds, reads, and populates persistent stored ArchivedFile objects into a 
        /// collection according to specified criteria. The object's state will be set
        /// to the <c>ObjectStatus.Existing</c> value.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <returns>
        /// A <c>IArchivedFileList</c> containing the objects found as specified above.</returns>
        public override IArchivedFileList FindArchivedFile(int maxCount, SearchCondition searchCondition)
        {
            return FindArchivedFile(maxCount, searchCondition, (SortSpecification)null, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ArchivedFile objects into a 
        /// collection according to specified criteria. The object's state will be set
        /// to the <c>ObjectStatus.Existing</c> value.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="sortSpecification">The sorting specification to be used in determining the 
        /// sort order of the objects found.</param>
        /// <returns>A <c>IArchivedFileList</c> containing the objects found as specified above.</returns>
        public override IArchivedFileList FindArchivedFile(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification)
        {
            return FindArchivedFile(maxCount, searchCondition, sortSpecification, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ArchivedFile objects into a 
        /// collection according to specified criteria. This method will first attempt to 
        /// locate the objects in a provided context's cache and if found, use that object instead 
        /// of populating a new object. This method will also add new objects into the 
        /// provided context.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="context">The context in which to check to see if the object has already been loaded
        /// and add new ones in.</param>
        /// <returns></returns>
        public override IArchivedFileList FindArchivedFile(int maxCount, SearchCondition searchCondition, IEntityObjectContext context)
        {
            return FindArchivedFile(maxCount, searchCondition, (SortSpecification)null, context);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored ArchivedFile objects into a 
        /// collection according to specified criteria. This method will first attempt to 
        /// locate the objects in a provided context's cache and if found, use that object instead 
        /// of populating a new object. This method will also add new objects into the 
        /// provided context.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="sortSpecification">The sorting specification to be used in determining the 
        /// sort order of the objects found.</param>
        /// <param name="context">The context in which to check to see if the object has already been loaded
        /// and add new ones in.</param>
        /// <returns></returns>
        public override IArchivedFileList FindArchivedFile(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification, IEntityObjectContext context)
        {
            // Closed in finally as well, so a failure while reading leaves no reader open on a
            // kept-open connection.
            SqlDataReader sdr = null;
            try
            {
                string cmdText = "SELECT ";
                // Any negative count drops TOP. For example, 50 gives "SELECT TOP 50
                // [archived_file_id],...".
                if (maxCount > -1)
                    cmdText += "TOP " + maxCount.ToString("d") + " ";
                // The column order is the contract with CreateArchivedFileFromSqlDataReader, which
                // reads by ordinal: 0 archived_file_id, 1 archive_category_id, 2
                // watched_folder_id, 3 description, 4 file_attachment_is_null, 5 file_name, 6
                // create_datetime, 7 create_user, 8 update_datetime, 9 update_id, 10 update_user.
                // Inserting or moving a column shifts every later ordinal. The attachment bytes
                // are never selected, only a flag saying whether they exist.
                cmdText += "[archived_file_id]," +
                    "[archive_category_id]," +
                    "[watched_folder_id]," +
                    "[description]," +
                    "(CAST((CASE WHEN ([file_attachment] IS NULL) THEN 1 ELSE 0 END) AS BIT)) AS [file_attachment_is_null]," +
                    "[file_name]," +
                    "[create_datetime]," +
                    "[create_user]," +
                    "[update_datetime]," +
                    "[update_id]," +
                    "[update_user] " +
                    "FROM [archived_file]";

                // build the search condition clause...
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = commandTimeout;
                cmd.Connection = this.connection;

                string whereClause;
                ArrayList whereClauseParameters;
                // For a null or empty condition the whole table is read up to TOP, with no
                // parameters.
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                if ((whereClause != null) && (whereClause != ""))
                {
                    cmdText += " WHERE " + whereClause;
                    foreach (SqlParameter p in whereClauseParameters)
                        cmd.Parameters.Add(p);
                }

                // build the sort specification clause...
                string orderByClause;
                // A sort passed in takes precedence over ArchivedFileSortSpecification. With
                // neither set, rows come in no guaranteed order.
                if (sortSpecification == null)
                    orderByClause = this.BuildOrderByClause(this.archivedFileSortSpecification);
                else
                    orderByClause = this.BuildOrderByClause(sortSpecification);

                if ((orderByClause != null) && (orderByClause != ""))
                {
                    cmdText += " ORDER BY " + orderByClause;
                }

                // execute the query
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                this.BeforeCommandExecute();
                sdr = cmd.ExecuteReader();
                IArchivedFileList results = (IArchivedFileList)classFactory.GetEntityListObject(EntityClass.ArchivedFile);

                // No rows give an empty list, never null.
                if (sdr.HasRows)
                {
                    if (context == null)
                        while (sdr.Read())
                            results.Add(this.CreateArchivedFileFromSqlDataReader(sdr));
                    else
                        while (sdr.Read())
                        {
                            // An object already in the context is reused unchanged and
                            // OnArchivedFileLoad is skipped for it. Fresh rows are not added to
                            // the context here.
                            IArchivedFile ol;
                            ArchivedFileIdentifier? objectID = this.CreateArchivedFileIdentifierFromSqlDataReader(sdr, 0);
                            if (objectID == null)
                            {
                                // this situation should NOT occur - just for safety sake...
                                results.Add(this.CreateArchivedFileFromSqlDataReader(sdr));
                            }
                            else if ((ol = (IArchivedFile)context.Get(objectID.Value)) == null)
                                results.Add(this.CreateArchivedFileFromSqlDataReader(sdr));
                            else
                                results.Add(ol);
                        }
                }

                sdr.Close();
                return results;
            }
            catch (SqlException e)
            {
                // Only SqlException is wrapped as DALException.
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                if (sdr != null) sdr.Close();
                this.AfterCommandExecute();
            }
        }
        /// <summary>
        /// Gets an array list of identifiers for ArchivedFile objects that match the
        /// specified parameter conditions.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="propertyName">The query parameter property to be used in
        /// locating the associated objects.</param>
        /// <param name="value">The query parameter value to be used in locating
        /// the associated objects.</param>
        /// <returns>And array list of the identifier objects</returns>
        public override ArrayList GetAssociatedArchivedFileIds(int maxCount, ArchivedFilePropertyName propertyName, object value)
        {
            try
            {
                string cmdText = "SELECT ";
                if (maxCount > -1)
                    cmdText += "TOP " + maxCount.ToString("d") + " ";
                cmdText += "[archived_file_id] FROM [archived_file]";

                // build the search condition clause...

                SearchCondition searchCondition = new SearchCondition().AppendSearchCondition(
                    propertyName,
                    SearchConditionExpressionOperator.Equal,
                    value);
                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                // Appended without a test. The condition above always holds one equality
                // comparison, often on a parent key column.
                cmdText += " WHERE " + whereClause;

                // execute the query
                SqlCommand cmd = new SqlCommand(cmdText, this.connection);
                cmd.CommandTimeout = commandTimeout;
                cmd.CommandType = CommandType.Text;
                foreach (SqlParameter p in whereClauseParameters)
                    cmd.Parameters.Add(p);

                this.BeforeCommandExecute();
                SqlDataReader sdr = cmd.ExecuteReader();
                ArrayList results = new ArrayList();

                if (sdr.HasRows)
                {
                    // Each entry is an ArchivedFileIdentifier, or null when the id column is
                    // DBNull.
                    while (sdr.Read())
                        results.Add(this.CreateArchivedFileIdentifierFromSqlDataReader(sdr, 0));

                }

                sdr.Close();
                return results;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// The sort used by FindArchivedFile when none is passed.
        /// </summary>
        public SortSpecification ArchivedFileSortSpecification
        {
            get
            {
                return this.archivedFileSortSpecification;
            }
            set
            {
                this.archivedFileSortSpecification = value;
            }
        }
        /// <summary>
        /// Read once, in the constructor.
        /// </summary>
        public virtual SortSpecification ArchivedFileDefaultSortSpecification
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes multiple persistent stored ArchivedFile objects according to the given 
        /// criteria.
        /// </summary>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <exception cref="DALException">If the specified search condition is empty.</exception>
        protected override void DeleteArchivedFile(SearchCondition searchCondition)
        {
            // The guard keeps an unfiltered DELETE FROM [archived_file] from ever being sent. This
            // path skips collision checks and the save log.
            if ((searchCondition == null) || (searchCondition.IsNullCondition()))
                throw new DALException(RepositoryExceptionMessage.NonEmptySearchConditionRequired);

            try
            {
                // prepocess
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = commandTimeout;
                cmd.Connection = this.connection;

                // build the cmd text
                string cmdText = "DELETE FROM [archived_file]";
                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                if ((whereClause != null) && (whereClause != ""))
                {
                    cmdText += " WHERE " + whereClause;
                    foreach (SqlParameter p in whereClauseParameters)
                        cmd.Parameters.Add(p);
                }

                // execute the command
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Retrieves a ArchivedFile object with the specified identifier object.
        /// </summary>
        /// <param name="objectID">An identifier object.</param>
        /// <returns>A ArchivedFile object</returns>
        public override IArchivedFile GetArchivedFile(ArchivedFileIdentifier objectId)
        {
            return this.GetArchivedFile(objectId, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Retrieves a ArchivedFile object with the specified identifier object. This method
        /// will first attempt to ocate the object in a provided context's cache and if found,
        /// use that object instead of populating a new object. This method will also add any
        /// new objects into the provided context.
        /// </summary>
        /// <param name="objectID">An identifier object.</param>
        /// <param name="context">The context in which to check to see if the object has already been 
        /// loaded and add new ones in.</param>
        /// <returns>A ArchivedFile object</returns>        
        public override IArchivedFile GetArchivedFile(ArchivedFileIdentifier objectId, IEntityObjectContext context)
        {
            try
            {
                IArchivedFile cobj = null;
                // A context hit returns the cached file without calling the database.
                if (
                    (context == null) ||
                    ((context != null) && ((cobj = (IArchivedFile)context.Get(objectId)) == null)))
                {
                    if (archivedFileGetCmd == null)
                        this.CreateArchivedFileGetCommand();
                    SqlCommand cmd = archivedFileGetCmd;
                    cmd.Parameters["@p_archived_file_id"].Value = objectId.ArchivedFileId;
                    this.BeforeCommandExecute();
                    cmd.ExecuteNonQuery();

                    // Any code other than 1 leaves cobj null.
                    if ((int)cmd.Parameters["@p_rc_"].Value == 1)
                    {
                        cobj = (IArchivedFile)classFactory.GetEntityObject(EntityClass.ArchivedFile);
                        cobj.ObjectId = objectId;
                        // A DBNull key means the file has no category. A value is wrapped in an
                        // ArchiveCategoryIdentifier.
                        if (cmd.Parameters["@p_archive_category_id"].Value == System.DBNull.Value)
                        {
                            cobj.ParentRelatedArchiveCategoryEntityObjectId = null;
                        }
                        else
                        {
                            ArchiveCategoryIdentifier tarchive_categoryObjId;
                            tarchive_categoryObjId.ArchiveCategoryId = (System.Guid)cmd.Parameters["@p_archive_category_id"].Value;
                            cobj.ParentRelatedArchiveCategoryEntityObjectId = tarchive_categoryObjId;
                        }
                        // A DBNull key means the file did not come from a watched folder record. A
                        // value becomes a WatchedFolderIdentifier.
                        if (cmd.Parameters["@p_watched_folder_id"].Value == System.DBNull.Value)
                        {
                            cobj.ParentRelatedWatchedFolderEntityObjectId = null;
                        }
                        else
                        {
                            WatchedFolderIdentifier twatched_folderObjId;
                            twatched_folderObjId.WatchedFolderId = (System.Guid)cmd.Parameters["@p_watched_folder_id"].Value;
                            cobj.ParentRelatedWatchedFolderEntityObjectId = twatched_folderObjId;
                        }
                        if (cmd.Parameters["@p_description"].Value == System.DBNull.Value)
                        {
                            cobj.Description = null;
                        }
                        else
                        {
                            cobj.Description = (System.String)cmd.Parameters["@p_description"].Value;
                        }
                        // The get procedure likewise returns a flag and the file name rather than
                        // the bytes, so the attachment is built around a PropertyLoad over
                        // FileAttachment_Load, as in the reader path.
                        if ((bool)cmd.Parameters["@p_file_attachment_is_null"].Value)
                            cobj.FileAttachment = null;
                        else
                            cobj.FileAttachment = new FileAttachment(cmd.Parameters["@p_file_name"].Value as System.String, new PropertyLoad(cobj.FileAttachment_Load));
                        if (cmd.Parameters["@p_create_datetime"].Value == System.DBNull.Value) cobj.CreateTimestamp = null; else cobj.CreateTimestamp = (System.DateTime)cmd.Parameters["@p_create_datetime"].Value;
                        if (cmd.Parameters["@p_create_user"].Value == System.DBNull.Value) cobj.CreateUser = null; else cobj.CreateUser = (System.String)cmd.Parameters["@p_create_user"].Value;
                        if (cmd.Parameters["@p_update_datetime"].Value == System.DBNull.Value) cobj.LastUpdateTimestamp = null; else cobj.LastUpdateTimestamp = (System.DateTime)cmd.Parameters["@p_update_datetime"].Value;
                        // A DBNull update id reads as 0.
                        if (cmd.Parameters["@p_update_id"].Value == System.DBNull.Value) cobj.UpdateId = 0; else cobj.UpdateId = (System.Int32)cmd.Parameters["@p_update_id"].Value;
                        if (cmd.Parameters["@p_update_user"].Value == System.DBNull.Value) cobj.LastUpdateUser = null; else cobj.LastUpdateUser = (System.String)cmd.Parameters["@p_update_user"].Value;
                        cobj.ObjectStatus = ObjectStatus.Existing;
                        cobj.HasUncommittedChanges = false;
                    }

                    // A read file joins the context for later Gets with the same context.
                    if (context != null)
                        context.Add(cobj);
                }

                // Also runs for files taken from the context, and receives null when no row was
                // found.
                return this.OnArchivedFileLoad(cobj);
            }
            catch (SqlException ex)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, ex);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ArchivedFile object. Calling this method will throw a <c>DALException</c>
        /// if data collision is detected and the <c>IgnoreCollision</c>
        /// property has been set to true.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ArchivedFile</c> BLOB.</param>
        /// <param name="updateId">The update stamp value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <returns>A array of bytes containing the BLOB data. A value of null
        /// is returned if the BLOB data does NOT exist.</returns>
        public override byte[] GetArchivedFileBLOB(ArchivedFileIdentifier objectId, int updateId, string columnName)
        {
            // Uses the repository-wide ignoreCollision setting.
            return this.GetArchivedFileBLOBCore(objectId, updateId, columnName, this.ignoreCollision);
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ArchivedFile object.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ArchivedFile</c> BLOB.</param>
        /// <param name="updateId">The update stamp value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <param name="ignoreCollision">When <c>false</c> is specified, an
        /// exception is raised if collision has been detected.</param>
        /// <returns>A byte arry - a byte representation of the BLOB data.</returns>
        public override byte[] GetArchivedFileBLOB(ArchivedFileIdentifier objectId, int updateId, string columnName, bool ignoreCollision)
        {
            return this.GetArchivedFileBLOBCore(objectId, updateId, columnName, ignoreCollision);
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// ArchivedFile object.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>ArchivedFile</c> BLOB.</param>
        /// <param name="updateId">The update ID value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <param name="ignoreCollision">When <c>false</c> is specified, an
        /// exception is raised if collision has been detected.</param>
        /// <returns></returns>
        protected override byte[] GetArchivedFileBLOBCore(ArchivedFileIdentifier objectId, int updateId, string columnName, bool ignoreCollision)
        {
            try
            {
                if (archivedFileGetBLOBCmd == null)
                    this.CreateArchivedFileGetBLOBCommand();
                SqlCommand cmd = archivedFileGetBLOBCmd;
                cmd.Parameters["@p_archived_file_id"].Value = objectId.ArchivedFileId;
                if (!ignoreCollision)
                    cmd.Parameters["@p_ignore_collision_"].Value = 1;
                else
                    cmd.Parameters["@p_ignore_collision_"].Value = 0;
                cmd.Parameters["@p_update_id_"].Value = updateId;
                // The column to fetch is named by parameter. This is the way the attachment bytes
                // leave the database separately from the row.
                cmd.Parameters["@p_column_name_"].Value = columnName;

                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();

                // 1 returns the bytes or null, 2 and 3 throw SingleCollisionException, and any
                // other code returns null.
                switch ((int)cmd.Parameters["@p_rc_"].Value)
                {
                    case 1:
                        if (cmd.Parameters["@p_blob_"].Value == System.DBNull.Value)
                            return null;
                        else
                            return (byte[])cmd.Parameters["@p_blob_"].Value;
                    case 2:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.UpdateCollisionDetected,
                            EntityClass.ArchivedFile,
                            objectId,
                            CollisionType.Update,
                            (string)cmd.Parameters["@p_user_"].Value,
                            (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                    case 3:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.DeleteCollisionDetected,
                            EntityClass.ArchivedFile,
                            objectId,
                            CollisionType.Delete,
                            null,
                            System.DateTime.MinValue);
                }
                return null;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Deletes a persistent stored ArchivedFile object.
        /// </summary>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        /// <param name="archivedFile">The object to be deleted.</param>
        public override void DeleteArchivedFile(IArchivedFile archivedFile)
        {
            this.DeleteArchivedFileCore(archivedFile, this.ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ArchivedFile object.
        /// </summary>
        /// <param name="archivedFile">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteArchivedFile(IArchivedFile archivedFile, bool ignoreCollision)
        {
            this.DeleteArchivedFileCore(archivedFile, ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ArchivedFile object.
        /// </summary>
        /// <param name="archivedFile">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteArchivedFileCore(IArchivedFile archivedFile, bool ignoreCollision)
        {
            // A save log of its own makes this delete a single unit of work, applied on both the
            // success and the failure path.
            SaveLog saveLog = new SaveLog();
            try
            {
                this.DeleteArchivedFileCore(archivedFile, ignoreCollision, saveLog);
                saveLog.ApplySaveLog();
            }
            catch (Exception)
            {
                saveLog.ApplySaveLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes a persistent stored ArchivedFile object, it extends unit of work by inheriting the provided 
        /// save log.
        /// </summary>
        /// <param name="archivedFile">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteArchivedFileCore(IArchivedFile archivedFile, bool ignoreCollision, SaveLog saveLog)
        {
            this.DeleteArchivedFileEntityObjectCore(archivedFile, ignoreCollision, saveLog);
        }

        /// <summary>
        /// Deletes a persistent stored ArchivedFile object, updating the save log as it proceeds.
        /// </summary>
        /// <param name="archivedFile">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        /// 
        protected override void DeleteArchivedFileEntityObjectCore(IArchivedFile archivedFile, bool ignoreCollision, SaveLog saveLog)
        {
            SaveLogEntry sle = new SaveLogEntry();
            sle.EntityObject = archivedFile;
            sle.PreSaveObjectStatus = archivedFile.ObjectStatus;
            try
            {
                sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Delete;
                // The file's current UpdateId is sent so that a change made since it was read is
                // reported as a collision.
                this.DeleteArchivedFile((ArchivedFileIdentifier)archivedFile.ObjectId, archivedFile.UpdateId, ignoreCollision);
                sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                saveLog.Add(sle);

                // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE DELETE PROCESS!!!
                saveLog.UpdateSaveLogForCascadeDelete(archivedFile);
            }
            catch (SingleCollisionException ex)
            {
                // A delete collision still logs the file as Deleted, and an update collision logs
                // it as Outdated.
                if (ex.Collision.CollisionType == CollisionType.Delete)
                    sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                else if (ex.Collision.CollisionType == CollisionType.Update)
                    sle.PostSaveObjectStatus = ObjectStatus.Outdated;
                saveLog.Add(sle);

                // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE DELETE PROCESS!!!
                if (ex.Collision.CollisionType == CollisionType.Delete)
                {
                    saveLog.UpdateSaveLogForCascadeDelete(archivedFile);
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes a persistent stored ArchivedFile object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ArchivedFile</c> to be deleted.</param>
        /// <param name="updateId">The update id of the specified object.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteArchivedFile(ArchivedFileIdentifier objectId, int updateId)
        {
            this.DeleteArchivedFileCore(objectId, updateId, this.ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ArchivedFile object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ArchivedFile</c> to be deleted.</param>
        /// <param name="updateId">The update stamp for the specified object.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteArchivedFile(ArchivedFileIdentifier objectId, int updateId, bool ignoreCollision)
        {
            this.DeleteArchivedFileCore(objectId, updateId, ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored ArchivedFile object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>ArchivedFile</c> to be deleted.</param>
        /// <param name="updateId">The update stamp for the specified object.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteArchivedFileCore(ArchivedFileIdentifier objectId, int updateId, bool ignoreCollision)
        {
            // Sends the identifier and the last known update id. Collisions return as
            // SingleCollisionException and nothing is logged.
            try
            {
                if (archivedFileDeleteCmd == null)
                    this.CreateArchivedFileDeleteCommand();
                SqlCommand cmd = archivedFileDeleteCmd;
                cmd.Parameters["@p_archived_file_id"].Value = objectId.ArchivedFileId;
                if (!ignoreCollision)
                    cmd.Parameters["@p_ignore_collision_"].Value = 1;
                else
                    cmd.Parameters["@p_ignore_collision_"].Value = 0;
                cmd.Parameters["@p_update_id_"].Value = updateId;

                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();
                // 1 is success. Codes outside 1 to 3 return quietly.
                switch ((int)cmd.Parameters["@p_rc_"].Value)
                {
                    case 1:
                        break;
                    case 2:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.UpdateCollisionDetected,
                            EntityClass.ArchivedFile,
                            objectId,
                            CollisionType.Update,
                            (string)cmd.Parameters["@p_user_"].Value,
                            (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                    case 3:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.DeleteCollisionDetected,
                            EntityClass.ArchivedFile,
                            objectId,
                            CollisionType.Delete,
                            null,
                            System.DateTime.MinValue);
                }
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Saves a ArchivedFile into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated.
        /// </summary>
        /// <param name="archivedFile">The object to be saved.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        public override void SaveArchivedFile(IArchivedFile archivedFile)
        {
            this.SaveArchivedFileCore(archivedFile, this.ignoreCollision);
        }

        /// <summary>
        /// Saves a ArchivedFile into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated.
        /// </summary>
        /// <param name="archivedFile">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        public override void SaveArchivedFile(IArchivedFile archivedFile, bool ignoreCollision)
        {
            this.SaveArchivedFileCore(archivedFile, ignoreCollision);
        }

        /// <summary>
        /// Saves a ArchivedFile into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This method
        /// treats the entire save process as if it were within a single unit of work.
        /// </summary>
        /// <param name="archivedFile">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override void SaveArchivedFileCore(IArchivedFile archivedFile, bool ignoreCollision)
        {
            // The log is applied on both paths. A failed save also leaves the file flagged with
            // uncommitted changes.
            SaveLog saveLog = new SaveLog();
            try
            {
                this.SaveArchivedFileCore(archivedFile, ignoreCollision, saveLog);
                saveLog.ApplySaveLog();
            }
            catch (Exception)
            {
                saveLog.ApplySaveLog();
                archivedFile.HasUncommittedChanges = true;
                throw;
            }
        }

        /// <summary>
        /// Saves a ArchivedFile into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This 
        /// method extends a unit of work by inheriting the provided save log.
        /// </summary>
        /// <param name="archivedFile">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override void SaveArchivedFileCore(IArchivedFile archivedFile, bool ignoreCollision, SaveLog saveLog)
        {
            // Marked files are deleted within the same save log.
            if (archivedFile.MarkedForDeletion)
            {
                this.DeleteArchivedFileCore(archivedFile, ignoreCollision, saveLog);
            }
            else
            {
                // WARNING: This object does not ascend or decend in the class composition hierarchy
                // so we can save ourselves alittle by using the direct instance of the save 
                // command for the saving of the entity object. however, if this class
                // should ever ascend or decend both of these call would have to changed to
                // self-referential recursive calls in order to reflect the change.
                this.SaveArchivedFileEntityObjectCore(archivedFile, ignoreCollision, saveLog);
            }
        }

        /// <summary>
        /// Saves a ArchivedFile into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This 
        /// method extends a unit of work by inheriting the provided save log.
        /// </summary>
        /// <param name="archivedFile">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override bool SaveArchivedFileEntityObjectCore(IArchivedFile archivedFile, bool ignoreCollision, SaveLog saveLog)
        {
            bool isNew;
            SaveLogEntry sle = new SaveLogEntry();
            sle.EntityObject = archivedFile;
            sle.PreSaveObjectStatus = archivedFile.ObjectStatus;

            try
            {
                SqlCommand cmd;
                try
                {
                    // No identifier means insert. Otherwise the file is updated and checked
                    // against its UpdateId.
                    isNew = !archivedFile.ObjectId.HasValue;
                    if (isNew)
                    {
                        sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Insert;
                        if (archivedFileInsertCmd == null)
                            this.CreateArchivedFileInsertCommand();
                        cmd = archivedFileInsertCmd;
                    }
                    else
                    {
                        sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Update;
                        if (archivedFileUpdateCmd == null)
                            this.CreateArchivedFileUpdateCommand();
                        cmd = archivedFileUpdateCmd;
                        // Update only; the insert command has no id input.
                        cmd.Parameters["@p_archived_file_id"].Value = archivedFile.ArchivedFileId.Value;
                        if (!ignoreCollision)
                            cmd.Parameters["@p_ignore_collision_"].Value = 1;
                        else
                            cmd.Parameters["@p_ignore_collision_"].Value = 0;
                        cmd.Parameters["@p_update_id_"].Value = archivedFile.UpdateId;
                    }

                    // A missing category is sent as DBNull. The HasValue test is needed because a
                    // nullable GUID cannot be assigned to the parameter directly when empty.
                    if (archivedFile.ArchiveCategoryId.HasValue)
                        cmd.Parameters["@p_archive_category_id"].Value = archivedFile.ArchiveCategoryId.Value;
                    else
                        cmd.Parameters["@p_archive_category_id"].Value = System.DBNull.Value;
                    // A missing watched folder is sent as DBNull.
                    if (archivedFile.WatchedFolderId.HasValue)
                        cmd.Parameters["@p_watched_folder_id"].Value = archivedFile.WatchedFolderId.Value;
                    else
                        cmd.Parameters["@p_watched_folder_id"].Value = System.DBNull.Value;
                    cmd.Parameters["@p_description"].Value = archivedFile.Description_DBObjectValue;
                    // Three attachment states reach the procedure. With no attachment, DBNull
                    // bytes and a DBNull name are sent. With an attachment whose bytes were
                    // assigned in this object, the bytes and the name are sent. With an attachment
                    // whose bytes were never assigned, DBNull bytes and the name are sent. On
                    // update only @p_file_attachment_no_update tells the first case from the
                    // third.
                    if (archivedFile.FileAttachment == null)
                    {
                        cmd.Parameters["@p_file_attachment"].Value = System.DBNull.Value;
                        cmd.Parameters["@p_file_name"].Value = System.DBNull.Value;
                        // Only the update command declares @p_file_attachment_no_update.
                        // SqlParameterCollection throws IndexOutOfRangeException for a name it
                        // does not hold, so every write of this flag has to stay behind the !isNew
                        // test.
                        if (!isNew)
                            cmd.Parameters["@p_file_attachment_no_update"].Value = false;
                    }
                    else
                    {
                        if (archivedFile.FileAttachment.BlobAssigned)
                        {
                            // Bytes assigned in this object are sent in full as varbinary(max).
                            cmd.Parameters["@p_file_attachment"].Value = archivedFile.FileAttachment.Data;
                            if (!isNew)
                                cmd.Parameters["@p_file_attachment_no_update"].Value = false;
                        }
                        else
                        {
                            // DBNull here does not mean the attachment is empty; it stands for
                            // bytes this object never held. The flag set to true just below is
                            // what keeps this DBNull from being read the same way as a removed
                            // attachment.
                            cmd.Parameters["@p_file_attachment"].Value = System.DBNull.Value;
                            if (!isNew)
                                cmd.Parameters["@p_file_attachment_no_update"].Value = true;
                        }
                        // The file name is sent whenever an attachment object exists, even when
                        // its bytes are not.
                        cmd.Parameters["@p_file_name"].Value = archivedFile.FileAttachment.FileName;
                    }
                    // On update @p_user_ is InputOutput and returns the other user on code 2.
                    cmd.Parameters["@p_user_"].Value = this.user;

                    this.BeforeCommandExecute();
                    cmd.ExecuteNonQuery();

                    // Inserts are not checked for collisions.
                    if (isNew)
                    {
                        sle.PostSaveObjectStatus = ObjectStatus.Existing;
                        archivedFile.BeginEdit();
                        ArchivedFileIdentifier tId = new ArchivedFileIdentifier();
                        // The insert procedure generates the GUID. Assigning it makes the next
                        // save an update.
                        tId.ArchivedFileId = (System.Guid)cmd.Parameters["@p_archived_file_id"].Value;
                        archivedFile.ObjectId = tId;
                        archivedFile.CreateTimestamp = (System.DateTime)cmd.Parameters["@p_update_ts_"].Value;
                        archivedFile.CreateUser = this.user;
                    }
                    else
                    {
                        // 1 is success, 2 means changed by another user, 3 means removed by
                        // another user.
                        switch ((int)cmd.Parameters["@p_rc_"].Value)
                        {
                            case 1:
                                sle.PostSaveObjectStatus = ObjectStatus.Existing;
                                archivedFile.BeginEdit();
                                archivedFile.ObjectId = archivedFile.ObjectId;
                                archivedFile.CreateTimestamp = archivedFile.CreateTimestamp;
                                archivedFile.CreateUser = archivedFile.CreateUser;
                                break;
                            case 2:
                                throw new SingleCollisionException(
                                    RepositoryExceptionMessage.UpdateCollisionDetected,
                                    archivedFile.EntityClass,
                                    archivedFile.ObjectId,
                                    CollisionType.Update,
                                    (string)cmd.Parameters["@p_user_"].Value,
                                    (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                            case 3:
                                throw new SingleCollisionException(
                                    RepositoryExceptionMessage.DeleteCollisionDetected,
                                    archivedFile.EntityClass,
                                    archivedFile.ObjectId,
                                    CollisionType.Delete,
                                    null,
                                    System.DateTime.MinValue);
                        }
                    }

                    // The time and user of this save. After an insert they match the creation
                    // values.
                    archivedFile.LastUpdateTimestamp = (System.DateTime)cmd.Parameters["@p_update_ts_"].Value;
                    archivedFile.LastUpdateUser = this.user;

                    // Stores the new update id for the next collision check. DBNull becomes 0.
                    if (cmd.Parameters["@p_update_id_"].Value == System.DBNull.Value)
                        archivedFile.UpdateId = 0;
                    else
                        archivedFile.UpdateId = (System.Int32)cmd.Parameters["@p_update_id_"].Value;

                    // The success entry is logged last, after every field is refreshed.
                    saveLog.Add(sle);
                }
                catch (SingleCollisionException ex)
                {
                    // Collision entries are logged before the rethrow. Only a delete collision
                    // triggers cascade handling.
                    if (ex.Collision.CollisionType == CollisionType.Delete)
                        sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                    else if (ex.Collision.CollisionType == CollisionType.Update)
                        sle.PostSaveObjectStatus = ObjectStatus.Outdated;
                    saveLog.Add(sle);

                    // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE SAVE PROCESS!!!
                    if (ex.Collision.CollisionType == CollisionType.Delete)
                        saveLog.UpdateSaveLogForCascadeDelete(archivedFile);

                    throw;
                }
                catch (SqlException e)
                {
                    throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
                }
            }
            finally
            {
                // Closes the connection on every path unless it is being kept open.
                this.AfterCommandExecute();
            }
            // Reached only without an exception. It is true when the file was inserted.
            return isNew;
        }

        /// <summary>
        /// Method called after the completion of the loading/rehydration of a ArchivedFile.
        /// </summary>
        /// <remarks>This method serves no useful purpose to this particular implementation of
        /// a <c>Repository</c> class, however it may be overloaded in a subclass to perform 
        /// custom post-loading business logic. By providing this method, we facilitate DAL
        /// specific customization without having to modify DAL source code.</remarks>
        /// <param name="archivedFile">The loading object.</param>
        /// <returns>A possibly modified <c>ArchivedFile</c>.</returns>
        protected virtual IArchivedFile OnArchivedFileLoad(IArchivedFile archivedFile)
        {
            // The return value replaces the loaded file.
            return archivedFile;
        }
        #endregion ArchivedFile

        #region WatchedFolder

        /// <summary>
        /// Finds, reads, and populates persistent stored WatchedFolder objects into a 
        /// collection according to specified criteria. The object's state will be set
        /// to the <c>ObjectStatus.Existing</c> value.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <returns>
        /// A <c>IWatchedFolderList</c> containing the objects found as specified above.</returns>
        public override IWatchedFolderList FindWatchedFolder(int maxCount, SearchCondition searchCondition)
        {
            return FindWatchedFolder(maxCount, searchCondition, (SortSpecification)null, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored WatchedFolder objects into a 
        /// collection according to specified criteria. The object's state will be set
        /// to the <c>ObjectStatus.Existing</c> value.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="sortSpecification">The sorting specification to be used in determining the 
        /// sort order of the objects found.</param>
        /// <returns>A <c>IWatchedFolderList</c> containing the objects found as specified above.</returns>
        public override IWatchedFolderList FindWatchedFolder(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification)
        {
            return FindWatchedFolder(maxCount, searchCondition, sortSpecification, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored WatchedFolder objects into a 
        /// collection according to specified criteria. This method will first attempt to 
        /// locate the objects in a provided context's cache and if found, use that object instead 
        /// of populating a new object. This method will also add new objects into the 
        /// provided context.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="context">The context in which to check to see if the object has already been loaded
        /// and add new ones in.</param>
        /// <returns></returns>
        public override IWatchedFolderList FindWatchedFolder(int maxCount, SearchCondition searchCondition, IEntityObjectContext context)
        {
            return FindWatchedFolder(maxCount, searchCondition, (SortSpecification)null, context);
        }

        /// <summary>
        /// Finds, reads, and populates persistent stored WatchedFolder objects into a 
        /// collection according to specified criteria. This method will first attempt to 
        /// locate the objects in a provided context's cache and if found, use that object instead 
        /// of populating a new object. This method will also add new objects into the 
        /// provided context.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <param name="sortSpecification">The sorting specification to be used in determining the 
        /// sort order of the objects found.</param>
        /// <param name="context">The context in which to check to see if the object has already been loaded
        /// and add new ones in.</param>
        /// <returns></returns>
        public override IWatchedFolderList FindWatchedFolder(int maxCount, SearchCondition searchCondition, SortSpecification sortSpecification, IEntityObjectContext context)
        {
            // Closed in finally as well, so a failure while reading leaves no reader open on a
            // kept-open connection.
            SqlDataReader sdr = null;
            try
            {
                string cmdText = "SELECT ";
                // Any negative count drops TOP. For example, 5 gives "SELECT TOP 5
                // [watched_folder_id],...".
                if (maxCount > -1)
                    cmdText += "TOP " + maxCount.ToString("d") + " ";
                // The column order must match CreateWatchedFolderFromSqlDataReader: 0
                // watched_folder_id, 1 archive_category_id, 2 description, 3 unc_or_local_folder,
                // 4 create_datetime, 5 create_user, 6 update_datetime, 7 update_id, 8 update_user.
                cmdText += "[watched_folder_id]," +
                    "[archive_category_id]," +
                    "[description]," +
                    "[unc_or_local_folder]," +
                    "[create_datetime]," +
                    "[create_user]," +
                    "[update_datetime]," +
                    "[update_id]," +
                    "[update_user] " +
                    "FROM [watched_folder]";

                // build the search condition clause...
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = commandTimeout;
                cmd.Connection = this.connection;

                string whereClause;
                ArrayList whereClauseParameters;
                // For a null or empty condition every folder is read up to TOP, with no
                // parameters.
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                if ((whereClause != null) && (whereClause != ""))
                {
                    cmdText += " WHERE " + whereClause;
                    foreach (SqlParameter p in whereClauseParameters)
                        cmd.Parameters.Add(p);
                }

                // build the sort specification clause...
                string orderByClause;
                // A sort passed in takes precedence over WatchedFolderSortSpecification. With
                // neither set, the order of rows is not defined.
                if (sortSpecification == null)
                    orderByClause = this.BuildOrderByClause(this.watchedFolderSortSpecification);
                else
                    orderByClause = this.BuildOrderByClause(sortSpecification);

                if ((orderByClause != null) && (orderByClause != ""))
                {
                    cmdText += " ORDER BY " + orderByClause;
                }

                // execute the query
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                this.BeforeCommandExecute();
                sdr = cmd.ExecuteReader();
                IWatchedFolderList results = (IWatchedFolderList)classFactory.GetEntityListObject(EntityClass.WatchedFolder);

                // No rows give an empty list, never null.
                if (sdr.HasRows)
                {
                    if (context == null)
                        while (sdr.Read())
                            results.Add(this.CreateWatchedFolderFromSqlDataReader(sdr));
                    else
                        while (sdr.Read())
                        {
                            // A folder already in the context is reused unchanged. Fresh rows are
                            // not added to the context here.
                            IWatchedFolder ol;
                            WatchedFolderIdentifier? objectID = this.CreateWatchedFolderIdentifierFromSqlDataReader(sdr, 0);
                            if (objectID == null)
                            {
                                // this situation should NOT occur - just for safety sake...
                                results.Add(this.CreateWatchedFolderFromSqlDataReader(sdr));
                            }
                            else if ((ol = (IWatchedFolder)context.Get(objectID.Value)) == null)
                                results.Add(this.CreateWatchedFolderFromSqlDataReader(sdr));
                            else
                                results.Add(ol);
                        }
                }

                // Closed before returning. The finally block then closes the connection unless it
                // is being kept open.
                sdr.Close();
                return results;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                if (sdr != null) sdr.Close();
                this.AfterCommandExecute();
            }
        }
        /// <summary>
        /// Gets an array list of identifiers for WatchedFolder objects that match the
        /// specified parameter conditions.
        /// </summary>
        /// <param name="maxCount">The maximum number objects to be found. Specifying -1
        /// will eliminate all restrictions to the number of found objects.</param>
        /// <param name="propertyName">The query parameter property to be used in
        /// locating the associated objects.</param>
        /// <param name="value">The query parameter value to be used in locating
        /// the associated objects.</param>
        /// <returns>And array list of the identifier objects</returns>
        public override ArrayList GetAssociatedWatchedFolderIds(int maxCount, WatchedFolderPropertyName propertyName, object value)
        {
            try
            {
                string cmdText = "SELECT ";
                if (maxCount > -1)
                    cmdText += "TOP " + maxCount.ToString("d") + " ";
                cmdText += "[watched_folder_id] FROM [watched_folder]";

                // build the search condition clause...

                SearchCondition searchCondition = new SearchCondition().AppendSearchCondition(
                    propertyName,
                    SearchConditionExpressionOperator.Equal,
                    value);
                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                // Appended without a test. The condition above always holds one equality
                // comparison.
                cmdText += " WHERE " + whereClause;

                // execute the query
                SqlCommand cmd = new SqlCommand(cmdText, this.connection);
                cmd.CommandTimeout = commandTimeout;
                cmd.CommandType = CommandType.Text;
                foreach (SqlParameter p in whereClauseParameters)
                    cmd.Parameters.Add(p);

                this.BeforeCommandExecute();
                SqlDataReader sdr = cmd.ExecuteReader();
                ArrayList results = new ArrayList();

                if (sdr.HasRows)
                {
                    while (sdr.Read())
                        results.Add(this.CreateWatchedFolderIdentifierFromSqlDataReader(sdr, 0));

                }

                sdr.Close();
                return results;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// The sort used by FindWatchedFolder when none is passed.
        /// </summary>
        public SortSpecification WatchedFolderSortSpecification
        {
            get
            {
                return this.watchedFolderSortSpecification;
            }
            set
            {
                this.watchedFolderSortSpecification = value;
            }
        }
        /// <summary>
        /// Read once, in the constructor.
        /// </summary>
        public virtual SortSpecification WatchedFolderDefaultSortSpecification
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes multiple persistent stored WatchedFolder objects according to the given 
        /// criteria.
        /// </summary>
        /// <param name="searchCondition">The search criterion to be used in finding the objects.
        /// </param>
        /// <exception cref="DALException">If the specified search condition is empty.</exception>
        protected override void DeleteWatchedFolder(SearchCondition searchCondition)
        {
            // Refuses a null or empty condition so that no unfiltered DELETE reaches
            // watched_folder. This path has no collision check and no save log.
            if ((searchCondition == null) || (searchCondition.IsNullCondition()))
                throw new DALException(RepositoryExceptionMessage.NonEmptySearchConditionRequired);

            try
            {
                // prepocess
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = commandTimeout;
                cmd.Connection = this.connection;

                // build the cmd text
                string cmdText = "DELETE FROM [watched_folder]";
                string whereClause;
                ArrayList whereClauseParameters;
                this.BuildWhereClause(searchCondition, out whereClause, out whereClauseParameters);
                if ((whereClause != null) && (whereClause != ""))
                {
                    cmdText += " WHERE " + whereClause;
                    foreach (SqlParameter p in whereClauseParameters)
                        cmd.Parameters.Add(p);
                }

                // execute the command
                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Retrieves a WatchedFolder object with the specified identifier object.
        /// </summary>
        /// <param name="objectID">An identifier object.</param>
        /// <returns>A WatchedFolder object</returns>
        public override IWatchedFolder GetWatchedFolder(WatchedFolderIdentifier objectId)
        {
            return this.GetWatchedFolder(objectId, (IEntityObjectContext)null);
        }

        /// <summary>
        /// Retrieves a WatchedFolder object with the specified identifier object. This method
        /// will first attempt to ocate the object in a provided context's cache and if found,
        /// use that object instead of populating a new object. This method will also add any
        /// new objects into the provided context.
        /// </summary>
        /// <param name="objectID">An identifier object.</param>
        /// <param name="context">The context in which to check to see if the object has already been 
        /// loaded and add new ones in.</param>
        /// <returns>A WatchedFolder object</returns>        
        public override IWatchedFolder GetWatchedFolder(WatchedFolderIdentifier objectId, IEntityObjectContext context)
        {
            try
            {
                IWatchedFolder cobj = null;
                if (
                    (context == null) ||
                    ((context != null) && ((cobj = (IWatchedFolder)context.Get(objectId)) == null)))
                {
                    if (watchedFolderGetCmd == null)
                        this.CreateWatchedFolderGetCommand();
                    SqlCommand cmd = watchedFolderGetCmd;
                    cmd.Parameters["@p_watched_folder_id"].Value = objectId.WatchedFolderId;
                    this.BeforeCommandExecute();
                    cmd.ExecuteNonQuery();

                    if ((int)cmd.Parameters["@p_rc_"].Value == 1)
                    {
                        cobj = (IWatchedFolder)classFactory.GetEntityObject(EntityClass.WatchedFolder);
                        cobj.ObjectId = objectId;
                        // A DBNull key means the folder has no default category. A value becomes
                        // an ArchiveCategoryIdentifier.
                        if (cmd.Parameters["@p_archive_category_id"].Value == System.DBNull.Value)
                        {
                            cobj.ParentRelatedArchiveCategoryEntityObjectId = null;
                        }
                        else
                        {
                            ArchiveCategoryIdentifier tarchive_categoryObjId;
                            tarchive_categoryObjId.ArchiveCategoryId = (System.Guid)cmd.Parameters["@p_archive_category_id"].Value;
                            cobj.ParentRelatedArchiveCategoryEntityObjectId = tarchive_categoryObjId;
                        }
                        if (cmd.Parameters["@p_description"].Value == System.DBNull.Value)
                        {
                            cobj.Description = null;
                        }
                        else
                        {
                            cobj.Description = (System.String)cmd.Parameters["@p_description"].Value;
                        }
                        // The path is kept as stored, whether it is a UNC path or a local one.
                        // Nothing here checks or normalizes it.
                        if (cmd.Parameters["@p_unc_or_local_folder"].Value == System.DBNull.Value)
                        {
                            cobj.UncOrLocalFolder = null;
                        }
                        else
                        {
                            cobj.UncOrLocalFolder = (System.String)cmd.Parameters["@p_unc_or_local_folder"].Value;
                        }
                        if (cmd.Parameters["@p_create_datetime"].Value == System.DBNull.Value) cobj.CreateTimestamp = null; else cobj.CreateTimestamp = (System.DateTime)cmd.Parameters["@p_create_datetime"].Value;
                        if (cmd.Parameters["@p_create_user"].Value == System.DBNull.Value) cobj.CreateUser = null; else cobj.CreateUser = (System.String)cmd.Parameters["@p_create_user"].Value;
                        if (cmd.Parameters["@p_update_datetime"].Value == System.DBNull.Value) cobj.LastUpdateTimestamp = null; else cobj.LastUpdateTimestamp = (System.DateTime)cmd.Parameters["@p_update_datetime"].Value;
                        if (cmd.Parameters["@p_update_id"].Value == System.DBNull.Value) cobj.UpdateId = 0; else cobj.UpdateId = (System.Int32)cmd.Parameters["@p_update_id"].Value;
                        if (cmd.Parameters["@p_update_user"].Value == System.DBNull.Value) cobj.LastUpdateUser = null; else cobj.LastUpdateUser = (System.String)cmd.Parameters["@p_update_user"].Value;
                        // The folder is marked Existing and clean, matching the row just read.
                        cobj.ObjectStatus = ObjectStatus.Existing;
                        cobj.HasUncommittedChanges = false;
                    }

                    // A read folder joins the context for later Gets with the same context.
                    if (context != null)
                        context.Add(cobj);
                }

                // Also runs for folders taken from the context, and receives null when no row was
                // found.
                return this.OnWatchedFolderLoad(cobj);
            }
            catch (SqlException ex)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, ex);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// WatchedFolder object. Calling this method will throw a <c>DALException</c>
        /// if data collision is detected and the <c>IgnoreCollision</c>
        /// property has been set to true.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>WatchedFolder</c> BLOB.</param>
        /// <param name="updateId">The update stamp value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <returns>A array of bytes containing the BLOB data. A value of null
        /// is returned if the BLOB data does NOT exist.</returns>
        public override byte[] GetWatchedFolderBLOB(WatchedFolderIdentifier objectId, int updateId, string columnName)
        {
            return this.GetWatchedFolderBLOBCore(objectId, updateId, columnName, this.ignoreCollision);
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// WatchedFolder object.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>WatchedFolder</c> BLOB.</param>
        /// <param name="updateId">The update stamp value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <param name="ignoreCollision">When <c>false</c> is specified, an
        /// exception is raised if collision has been detected.</param>
        /// <returns>A byte arry - a byte representation of the BLOB data.</returns>
        public override byte[] GetWatchedFolderBLOB(WatchedFolderIdentifier objectId, int updateId, string columnName, bool ignoreCollision)
        {
            return this.GetWatchedFolderBLOBCore(objectId, updateId, columnName, ignoreCollision);
        }

        /// <summary>
        /// Retrieves a BLOB value from the repository that is associated with a
        /// WatchedFolder object.
        /// </summary>
        /// <param name="objectId">The identifier object for a <c>WatchedFolder</c> BLOB.</param>
        /// <param name="updateId">The update ID value.</param>
        /// <param name="columnName">The name of the data column to retrieve.</param>
        /// <param name="ignoreCollision">When <c>false</c> is specified, an
        /// exception is raised if collision has been detected.</param>
        /// <returns></returns>
        protected override byte[] GetWatchedFolderBLOBCore(WatchedFolderIdentifier objectId, int updateId, string columnName, bool ignoreCollision)
        {
            try
            {
                if (watchedFolderGetBLOBCmd == null)
                    this.CreateWatchedFolderGetBLOBCommand();
                SqlCommand cmd = watchedFolderGetBLOBCmd;
                cmd.Parameters["@p_watched_folder_id"].Value = objectId.WatchedFolderId;
                if (!ignoreCollision)
                    cmd.Parameters["@p_ignore_collision_"].Value = 1;
                else
                    cmd.Parameters["@p_ignore_collision_"].Value = 0;
                cmd.Parameters["@p_update_id_"].Value = updateId;
                cmd.Parameters["@p_column_name_"].Value = columnName;

                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();

                // 1 returns the bytes or null, 2 and 3 throw SingleCollisionException, and any
                // other code returns null.
                switch ((int)cmd.Parameters["@p_rc_"].Value)
                {
                    case 1:
                        if (cmd.Parameters["@p_blob_"].Value == System.DBNull.Value)
                            return null;
                        else
                            return (byte[])cmd.Parameters["@p_blob_"].Value;
                    case 2:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.UpdateCollisionDetected,
                            EntityClass.WatchedFolder,
                            objectId,
                            CollisionType.Update,
                            (string)cmd.Parameters["@p_user_"].Value,
                            (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                    case 3:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.DeleteCollisionDetected,
                            EntityClass.WatchedFolder,
                            objectId,
                            CollisionType.Delete,
                            null,
                            System.DateTime.MinValue);
                }
                return null;
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Deletes a persistent stored WatchedFolder object.
        /// </summary>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        /// <param name="watchedFolder">The object to be deleted.</param>
        public override void DeleteWatchedFolder(IWatchedFolder watchedFolder)
        {
            this.DeleteWatchedFolderCore(watchedFolder, this.ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored WatchedFolder object.
        /// </summary>
        /// <param name="watchedFolder">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteWatchedFolder(IWatchedFolder watchedFolder, bool ignoreCollision)
        {
            this.DeleteWatchedFolderCore(watchedFolder, ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored WatchedFolder object.
        /// </summary>
        /// <param name="watchedFolder">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteWatchedFolderCore(IWatchedFolder watchedFolder, bool ignoreCollision)
        {
            // A save log of its own makes this delete a single unit of work, applied on both the
            // success and the failure path.
            SaveLog saveLog = new SaveLog();
            try
            {
                this.DeleteWatchedFolderCore(watchedFolder, ignoreCollision, saveLog);
                saveLog.ApplySaveLog();
            }
            catch (Exception)
            {
                saveLog.ApplySaveLog();
                throw;
            }
        }

        /// <summary>
        /// Deletes a persistent stored WatchedFolder object, it extends unit of work by inheriting the provided 
        /// save log.
        /// </summary>
        /// <param name="watchedFolder">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteWatchedFolderCore(IWatchedFolder watchedFolder, bool ignoreCollision, SaveLog saveLog)
        {
            this.DeleteWatchedFolderEntityObjectCore(watchedFolder, ignoreCollision, saveLog);
        }

        /// <summary>
        /// Deletes a persistent stored WatchedFolder object, updating the save log as it proceeds.
        /// </summary>
        /// <param name="watchedFolder">The object to be deleted.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        /// 
        protected override void DeleteWatchedFolderEntityObjectCore(IWatchedFolder watchedFolder, bool ignoreCollision, SaveLog saveLog)
        {
            // The status before the delete is captured first, so the log can record the change.
            SaveLogEntry sle = new SaveLogEntry();
            sle.EntityObject = watchedFolder;
            sle.PreSaveObjectStatus = watchedFolder.ObjectStatus;
            try
            {
                sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Delete;
                this.DeleteWatchedFolder((WatchedFolderIdentifier)watchedFolder.ObjectId, watchedFolder.UpdateId, ignoreCollision);
                sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                saveLog.Add(sle);

                // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE DELETE PROCESS!!!
                saveLog.UpdateSaveLogForCascadeDelete(watchedFolder);
            }
            catch (SingleCollisionException ex)
            {
                // A delete collision logs the folder as Deleted, and an update collision logs it
                // as Outdated. Either way the entry is added before the rethrow.
                if (ex.Collision.CollisionType == CollisionType.Delete)
                    sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                else if (ex.Collision.CollisionType == CollisionType.Update)
                    sle.PostSaveObjectStatus = ObjectStatus.Outdated;
                saveLog.Add(sle);

                // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE DELETE PROCESS!!!
                if (ex.Collision.CollisionType == CollisionType.Delete)
                {
                    saveLog.UpdateSaveLogForCascadeDelete(watchedFolder);
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes a persistent stored WatchedFolder object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>WatchedFolder</c> to be deleted.</param>
        /// <param name="updateId">The update id of the specified object.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteWatchedFolder(WatchedFolderIdentifier objectId, int updateId)
        {
            this.DeleteWatchedFolderCore(objectId, updateId, this.ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored WatchedFolder object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>WatchedFolder</c> to be deleted.</param>
        /// <param name="updateId">The update stamp for the specified object.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        public override void DeleteWatchedFolder(WatchedFolderIdentifier objectId, int updateId, bool ignoreCollision)
        {
            this.DeleteWatchedFolderCore(objectId, updateId, ignoreCollision);
        }

        /// <summary>
        /// Deletes a persistent stored WatchedFolder object.
        /// </summary>
        /// <param name="objectId">The identifier object for the <c>WatchedFolder</c> to be deleted.</param>
        /// <param name="updateId">The update stamp for the specified object.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Throws <c>CollisionException</c>
        /// if <c>IgnoreCollision</c> property has been set to false and a 
        /// data collision has occurred.
        /// </exception>
        protected override void DeleteWatchedFolderCore(WatchedFolderIdentifier objectId, int updateId, bool ignoreCollision)
        {
            // Sends the identifier and the last known update id. Nothing is logged at this level.
            try
            {
                if (watchedFolderDeleteCmd == null)
                    this.CreateWatchedFolderDeleteCommand();
                SqlCommand cmd = watchedFolderDeleteCmd;
                cmd.Parameters["@p_watched_folder_id"].Value = objectId.WatchedFolderId;
                if (!ignoreCollision)
                    cmd.Parameters["@p_ignore_collision_"].Value = 1;
                else
                    cmd.Parameters["@p_ignore_collision_"].Value = 0;
                cmd.Parameters["@p_update_id_"].Value = updateId;

                this.BeforeCommandExecute();
                cmd.ExecuteNonQuery();
                // 1 is success. Codes outside 1 to 3 return quietly.
                switch ((int)cmd.Parameters["@p_rc_"].Value)
                {
                    case 1:
                        break;
                    case 2:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.UpdateCollisionDetected,
                            EntityClass.WatchedFolder,
                            objectId,
                            CollisionType.Update,
                            (string)cmd.Parameters["@p_user_"].Value,
                            (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                    case 3:
                        throw new SingleCollisionException(
                            RepositoryExceptionMessage.DeleteCollisionDetected,
                            EntityClass.WatchedFolder,
                            objectId,
                            CollisionType.Delete,
                            null,
                            System.DateTime.MinValue);
                }
            }
            catch (SqlException e)
            {
                throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
            }
            finally
            {
                this.AfterCommandExecute();
            }
        }

        /// <summary>
        /// Saves a WatchedFolder into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated.
        /// </summary>
        /// <param name="watchedFolder">The object to be saved.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        public override void SaveWatchedFolder(IWatchedFolder watchedFolder)
        {
            this.SaveWatchedFolderCore(watchedFolder, this.ignoreCollision);
        }

        /// <summary>
        /// Saves a WatchedFolder into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated.
        /// </summary>
        /// <param name="watchedFolder">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        public override void SaveWatchedFolder(IWatchedFolder watchedFolder, bool ignoreCollision)
        {
            this.SaveWatchedFolderCore(watchedFolder, ignoreCollision);
        }

        /// <summary>
        /// Saves a WatchedFolder into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This method
        /// treats the entire save process as if it were within a single unit of work.
        /// </summary>
        /// <param name="watchedFolder">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override void SaveWatchedFolderCore(IWatchedFolder watchedFolder, bool ignoreCollision)
        {
            // The log is applied on both paths. A failed save also leaves the folder flagged with
            // uncommitted changes.
            SaveLog saveLog = new SaveLog();
            try
            {
                this.SaveWatchedFolderCore(watchedFolder, ignoreCollision, saveLog);
                saveLog.ApplySaveLog();
            }
            catch (Exception)
            {
                saveLog.ApplySaveLog();
                watchedFolder.HasUncommittedChanges = true;
                throw;
            }
        }

        /// <summary>
        /// Saves a WatchedFolder into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This 
        /// method extends a unit of work by inheriting the provided save log.
        /// </summary>
        /// <param name="watchedFolder">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override void SaveWatchedFolderCore(IWatchedFolder watchedFolder, bool ignoreCollision, SaveLog saveLog)
        {
            // Marked folders are deleted within the same save log.
            if (watchedFolder.MarkedForDeletion)
            {
                this.DeleteWatchedFolderCore(watchedFolder, ignoreCollision, saveLog);
            }
            else
            {
                // WARNING: This object does not ascend or decend in the class composition hierarchy
                // so we can save ourselves alittle by using the direct instance of the save 
                // command for the saving of the entity object. however, if this class
                // should ever ascend or decend both of these call would have to changed to
                // self-referential recursive calls in order to reflect the change.
                this.SaveWatchedFolderEntityObjectCore(watchedFolder, ignoreCollision, saveLog);
            }
        }

        /// <summary>
        /// Saves a WatchedFolder into the repository. If the object does NOT exist in the 
        /// repository, it is created. If the object already exist, it is updated. This 
        /// method extends a unit of work by inheriting the provided save log.
        /// </summary>
        /// <param name="watchedFolder">The object to be saved.</param>
        /// <param name="ignoreCollision">Determines whether an exception is thrown on
        /// data collision.</param>
        /// <param name="saveLog">The save log object being used by the calling parent method.</param>
        /// <exception cref="CollisionException">Thrown when a data collision is detected
        /// and <c>IgnoreCollision</c> property has been set to false.</exception>
        protected override bool SaveWatchedFolderEntityObjectCore(IWatchedFolder watchedFolder, bool ignoreCollision, SaveLog saveLog)
        {
            bool isNew;
            SaveLogEntry sle = new SaveLogEntry();
            sle.EntityObject = watchedFolder;
            sle.PreSaveObjectStatus = watchedFolder.ObjectStatus;

            try
            {
                SqlCommand cmd;
                try
                {
                    // No identifier means insert. Otherwise the folder is updated and checked
                    // against its UpdateId.
                    isNew = !watchedFolder.ObjectId.HasValue;
                    if (isNew)
                    {
                        sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Insert;
                        if (watchedFolderInsertCmd == null)
                            this.CreateWatchedFolderInsertCommand();
                        cmd = watchedFolderInsertCmd;
                    }
                    else
                    {
                        sle.RepositoryUpdateOperation = RepositoryUpdateOperation.Update;
                        if (watchedFolderUpdateCmd == null)
                            this.CreateWatchedFolderUpdateCommand();
                        cmd = watchedFolderUpdateCmd;
                        // Update only; the insert command has no id input.
                        cmd.Parameters["@p_watched_folder_id"].Value = watchedFolder.WatchedFolderId.Value;
                        if (!ignoreCollision)
                            cmd.Parameters["@p_ignore_collision_"].Value = 1;
                        else
                            cmd.Parameters["@p_ignore_collision_"].Value = 0;
                        cmd.Parameters["@p_update_id_"].Value = watchedFolder.UpdateId;
                    }

                    // A missing category is sent as DBNull.
                    if (watchedFolder.ArchiveCategoryId.HasValue)
                        cmd.Parameters["@p_archive_category_id"].Value = watchedFolder.ArchiveCategoryId.Value;
                    else
                        cmd.Parameters["@p_archive_category_id"].Value = System.DBNull.Value;
                    cmd.Parameters["@p_description"].Value = watchedFolder.Description_DBObjectValue;
                    cmd.Parameters["@p_unc_or_local_folder"].Value = watchedFolder.UncOrLocalFolder_DBObjectValue;
                    // On update @p_user_ is InputOutput and returns the other user on code 2.
                    cmd.Parameters["@p_user_"].Value = this.user;

                    this.BeforeCommandExecute();
                    cmd.ExecuteNonQuery();

                    // Inserts are not checked for collisions.
                    if (isNew)
                    {
                        sle.PostSaveObjectStatus = ObjectStatus.Existing;
                        watchedFolder.BeginEdit();
                        WatchedFolderIdentifier tId = new WatchedFolderIdentifier();
                        tId.WatchedFolderId = (System.Guid)cmd.Parameters["@p_watched_folder_id"].Value;
                        watchedFolder.ObjectId = tId;
                        watchedFolder.CreateTimestamp = (System.DateTime)cmd.Parameters["@p_update_ts_"].Value;
                        watchedFolder.CreateUser = this.user;
                    }
                    else
                    {
                        // 1 is success, 2 means changed by another user, 3 means removed by
                        // another user.
                        switch ((int)cmd.Parameters["@p_rc_"].Value)
                        {
                            case 1:
                                sle.PostSaveObjectStatus = ObjectStatus.Existing;
                                watchedFolder.BeginEdit();
                                watchedFolder.ObjectId = watchedFolder.ObjectId;
                                watchedFolder.CreateTimestamp = watchedFolder.CreateTimestamp;
                                watchedFolder.CreateUser = watchedFolder.CreateUser;
                                break;
                            case 2:
                                throw new SingleCollisionException(
                                    RepositoryExceptionMessage.UpdateCollisionDetected,
                                    watchedFolder.EntityClass,
                                    watchedFolder.ObjectId,
                                    CollisionType.Update,
                                    (string)cmd.Parameters["@p_user_"].Value,
                                    (System.DateTime)cmd.Parameters["@p_update_ts_"].Value);
                            case 3:
                                throw new SingleCollisionException(
                                    RepositoryExceptionMessage.DeleteCollisionDetected,
                                    watchedFolder.EntityClass,
                                    watchedFolder.ObjectId,
                                    CollisionType.Delete,
                                    null,
                                    System.DateTime.MinValue);
                        }
                    }

                    // The time and user of this save. After an insert they match the creation
                    // values.
                    watchedFolder.LastUpdateTimestamp = (System.DateTime)cmd.Parameters["@p_update_ts_"].Value;
                    watchedFolder.LastUpdateUser = this.user;

                    // Stores the new update id for the next collision check. DBNull becomes 0.
                    if (cmd.Parameters["@p_update_id_"].Value == System.DBNull.Value)
                        watchedFolder.UpdateId = 0;
                    else
                        watchedFolder.UpdateId = (System.Int32)cmd.Parameters["@p_update_id_"].Value;

                    saveLog.Add(sle);
                }
                catch (SingleCollisionException ex)
                {
                    if (ex.Collision.CollisionType == CollisionType.Delete)
                        sle.PostSaveObjectStatus = ObjectStatus.Deleted;
                    else if (ex.Collision.CollisionType == CollisionType.Update)
                        sle.PostSaveObjectStatus = ObjectStatus.Outdated;
                    // Logged before the rethrow so the outer ApplySaveLog can mark the folder.
                    saveLog.Add(sle);

                    // WARNING - THE FOLLOWING CODE ASSUMES COMPOSITION TO FINISH THE SAVE PROCESS!!!
                    if (ex.Collision.CollisionType == CollisionType.Delete)
                        saveLog.UpdateSaveLogForCascadeDelete(watchedFolder);

                    throw;
                }
                catch (SqlException e)
                {
                    throw new DALException(RepositoryExceptionMessage.UnexpectedExceptionDetected, e);
                }
            }
            finally
            {
                // Closes the connection on every path unless it is being kept open.
                this.AfterCommandExecute();
            }
            return isNew;
        }

        /// <summary>
        /// Method called after the completion of the loading/rehydration of a WatchedFolder.
        /// </summary>
        /// <remarks>This method serves no useful purpose to this particular implementation of
        /// a <c>Repository</c> class, however it may be overloaded in a subclass to perform 
        /// custom post-loading business logic. By providing this method, we facilitate DAL
        /// specific customization without having to modify DAL source code.</remarks>
        /// <param name="watchedFolder">The loading object.</param>
        /// <returns>A possibly modified <c>WatchedFolder</c>.</returns>
        protected virtual IWatchedFolder OnWatchedFolderLoad(IWatchedFolder watchedFolder)
        {
            // The return value replaces the loaded folder.
            return watchedFolder;
        }
        #endregion WatchedFolder

        #region Common methods

        #region ActivityLog Common
        /// <summary>
        /// Creates a ActivityLog object from a given 
        /// SqlDataReader.
        /// </summary>
        /// <param name="sdr">The SqlDataReader to be used.</param>
        /// <returns>A updated ActivityLog object.</returns>
        protected virtual IActivityLog CreateActivityLogFromSqlDataReader(SqlDataReader sdr)
        {
            // Reads by ordinal, so it depends on the exact column order of the SELECT in
            // FindActivityLog.
            IActivityLog cobj = (IActivityLog)classFactory.GetEntityObject(EntityClass.ActivityLog);
            cobj.ObjectId = this.CreateActivityLogIdentifierFromSqlDataReader(sdr, 0);
            if (sdr.IsDBNull(1)) cobj.ActivityDetails = null; else cobj.ActivityDetails = sdr.GetString(1);
            if (sdr.IsDBNull(2)) cobj.ActivityType = null; else cobj.ActivityType = sdr.GetString(2);
            if (sdr.IsDBNull(3)) cobj.CreateTimestamp = null; else cobj.CreateTimestamp = sdr.GetDateTime(3);
            if (sdr.IsDBNull(4)) cobj.CreateUser = null; else cobj.CreateUser = sdr.GetString(4);
            if (sdr.IsDBNull(5)) cobj.LastUpdateTimestamp = null; else cobj.LastUpdateTimestamp = sdr.GetDateTime(5);
            // A NULL update_id reads as 0, as in GetActivityLog.
            if (sdr.IsDBNull(6)) cobj.UpdateId = 0; else cobj.UpdateId = sdr.GetInt32(6);
            if (sdr.IsDBNull(7)) cobj.LastUpdateUser = null; else cobj.LastUpdateUser = sdr.GetString(7);
            // Freshly read objects are Existing with no uncommitted changes. The result of
            // OnActivityLogLoad is returned in place of cobj.
            cobj.ObjectStatus = ObjectStatus.Existing;
            cobj.HasUncommittedChanges = false;
            return this.OnActivityLogLoad(cobj);
        }

        /// <summary>
        /// Retrieves a set of column values from the SqlDataReader, and 
        /// uses them to create a ActivityLog identifier object.
        /// </summary>
        /// <param name="sdr">The SqlDataReader to be used.</param>
        /// <param name="index">The index of the first column to be read.</param>
        /// <returns>A ActivityLog identifier object.</returns>
        protected virtual ActivityLogIdentifier? CreateActivityLogIdentifierFromSqlDataReader(SqlDataReader sdr, int index)
        {
            // Null only when the id column is DBNull. FindActivityLog then skips the context
            // lookup.
            if (sdr.IsDBNull(index))
            {
                return null;
            }

            return new ActivityLogIdentifier
            {
                ActivityLogId = sdr.GetGuid(index)
            };
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to populate (get) a ActivityLog in or from 
        /// the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to populate (get) a ActivityLog in or
        /// from the repository. By caching this command, we eliminate the 
        /// overhead associated with the creation of command types.
        /// </remarks>
        protected virtual void CreateActivityLogGetCommand()
        {
            // The procedure name and every parameter name, type and size here must match the
            // stored procedure, because SqlClient binds stored procedure parameters by name.
            SqlCommand cmd = new SqlCommand("get_activity_log", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_activity_log_id", SqlDbType.UniqueIdentifier, 0);
            SqlParameter param;
            // Output nvarchar parameters need a size or SqlClient refuses to execute. These sizes
            // also cap the length of the text returned.
            param = cmd.Parameters.Add("@p_activity_details", SqlDbType.NVarChar, 500);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_activity_type", SqlDbType.NVarChar, 100);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_create_datetime", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_create_user", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_datetime", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_id", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_user", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            // The found flag that GetActivityLog reads.
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            this.activityLogGetCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to populate a BLOB column of a ActivityLog in 
        /// from the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to populate a BLOB of ActivityLog from the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation of command types.
        /// </remarks>
        protected virtual void CreateActivityLogGetBLOBCommand()
        {
            SqlCommand cmd = new SqlCommand("get_activity_log_blob", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_activity_log_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            cmd.Parameters.Add("@p_column_name_", SqlDbType.NVarChar, 128);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            // Size -1 declares varbinary(max), so the whole BLOB can come back in one output
            // parameter.
            param = cmd.Parameters.Add("@p_blob_", SqlDbType.VarBinary, -1);
            param.Direction = ParameterDirection.Output;
            this.activityLogGetBLOBCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to insert a ActivityLog in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to insert a ActivityLog in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation 
        /// of command types.
        /// </remarks>
        protected virtual void CreateActivityLogInsertCommand()
        {
            SqlCommand cmd = new SqlCommand("insert_activity_log", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_activity_details", SqlDbType.NVarChar, 500);
            cmd.Parameters.Add("@p_activity_type", SqlDbType.NVarChar, 100);
            // The user is input only here. Only the update command makes it InputOutput.
            cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            SqlParameter param;
            // Output only: the procedure assigns the identifier, and the caller never supplies it.
            param = cmd.Parameters.Add("@p_activity_log_id", SqlDbType.UniqueIdentifier, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            // Output only on insert; the update command both sends and receives it.
            param = cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            this.activityLogInsertCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to delete a ActivityLog in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to delete a ActivityLog in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation
        /// of command types.
        /// </remarks>
        protected virtual void CreateActivityLogDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand("delete_activity_log", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_activity_log_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            // Filled only on an update collision, with the user who made the other change.
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            this.activityLogDeleteCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to update a ActivityLog in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to update a ActivityLog in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation
        /// of command types.
        /// </remarks>
        protected virtual void CreateActivityLogUpdateCommand()
        {
            SqlCommand cmd = new SqlCommand("update_activity_log", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_activity_log_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_activity_details", SqlDbType.NVarChar, 500);
            cmd.Parameters.Add("@p_activity_type", SqlDbType.NVarChar, 100);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            // InputOutput, so one parameter both sends the saving user and returns the conflicting
            // user on code 2.
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.InputOutput;
            // InputOutput: it sends the update id the object last read and returns the one the row
            // now has.
            param = cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.InputOutput;
            this.activityLogUpdateCmd = cmd;
        }
        #endregion ActivityLog Common

        #region ArchiveCategory Common
        /// <summary>
        /// Creates a ArchiveCategory object from a given 
        /// SqlDataReader.
        /// </summary>
        /// <param name="sdr">The SqlDataReader to be used.</param>
        /// <returns>A updated ArchiveCategory object.</returns>
        protected virtual IArchiveCategory CreateArchiveCategoryFromSqlDataReader(SqlDataReader sdr)
        {
            // Reads by ordinal: 0 archive_category_id, 1 category_name, then the audit columns
            // from 2 to 6, in the order of the SELECT in FindArchiveCategory.
            IArchiveCategory cobj = (IArchiveCategory)classFactory.GetEntityObject(EntityClass.ArchiveCategory);
            cobj.ObjectId = this.CreateArchiveCategoryIdentifierFromSqlDataReader(sdr, 0);
            if (sdr.IsDBNull(1)) cobj.CategoryName = null; else cobj.CategoryName = sdr.GetString(1);
            if (sdr.IsDBNull(2)) cobj.CreateTimestamp = null; else cobj.CreateTimestamp = sdr.GetDateTime(2);
            if (sdr.IsDBNull(3)) cobj.CreateUser = null; else cobj.CreateUser = sdr.GetString(3);
            if (sdr.IsDBNull(4)) cobj.LastUpdateTimestamp = null; else cobj.LastUpdateTimestamp = sdr.GetDateTime(4);
            if (sdr.IsDBNull(5)) cobj.UpdateId = 0; else cobj.UpdateId = sdr.GetInt32(5);
            if (sdr.IsDBNull(6)) cobj.LastUpdateUser = null; else cobj.LastUpdateUser = sdr.GetString(6);
            cobj.ObjectStatus = ObjectStatus.Existing;
            cobj.HasUncommittedChanges = false;
            return this.OnArchiveCategoryLoad(cobj);
        }

        /// <summary>
        /// Retrieves a set of column values from the SqlDataReader, and 
        /// uses them to create a ArchiveCategory identifier object.
        /// </summary>
        /// <param name="sdr">The SqlDataReader to be used.</param>
        /// <param name="index">The index of the first column to be read.</param>
        /// <returns>A ArchiveCategory identifier object.</returns>
        protected virtual ArchiveCategoryIdentifier? CreateArchiveCategoryIdentifierFromSqlDataReader(SqlDataReader sdr, int index)
        {
            // Null only for a DBNull id column, which keeps the context lookup in Find from being
            // tried.
            if (sdr.IsDBNull(index))
            {
                return null;
            }

            return new ArchiveCategoryIdentifier
            {
                ArchiveCategoryId = sdr.GetGuid(index)
            };
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to populate (get) a ArchiveCategory in or from 
        /// the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to populate (get) a ArchiveCategory in or
        /// from the repository. By caching this command, we eliminate the 
        /// overhead associated with the creation of command types.
        /// </remarks>
        protected virtual void CreateArchiveCategoryGetCommand()
        {
            // The names, types and sizes must match the get_archive_category procedure. The
            // category name is nvarchar(100) here and in the insert and update commands.
            SqlCommand cmd = new SqlCommand("get_archive_category", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_category_name", SqlDbType.NVarChar, 100);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_create_datetime", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_create_user", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_datetime", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_id", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_user", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            this.archiveCategoryGetCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to populate a BLOB column of a ArchiveCategory in 
        /// from the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to populate a BLOB of ArchiveCategory from the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation of command types.
        /// </remarks>
        protected virtual void CreateArchiveCategoryGetBLOBCommand()
        {
            // Same shape as the other BLOB commands: an id, a collision flag, an update id and a
            // column name in; a code, a time, a user and the bytes out.
            SqlCommand cmd = new SqlCommand("get_archive_category_blob", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            cmd.Parameters.Add("@p_column_name_", SqlDbType.NVarChar, 128);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_blob_", SqlDbType.VarBinary, -1);
            param.Direction = ParameterDirection.Output;
            this.archiveCategoryGetBLOBCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to insert a ArchiveCategory in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to insert a ArchiveCategory in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation 
        /// of command types.
        /// </remarks>
        protected virtual void CreateArchiveCategoryInsertCommand()
        {
            // The identifier, time and update id come back as outputs. Only the name and the user
            // go in.
            SqlCommand cmd = new SqlCommand("insert_archive_category", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_category_name", SqlDbType.NVarChar, 100);
            cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            this.archiveCategoryInsertCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to delete a ArchiveCategory in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to delete a ArchiveCategory in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation
        /// of command types.
        /// </remarks>
        protected virtual void CreateArchiveCategoryDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand("delete_archive_category", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            this.archiveCategoryDeleteCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to update a ArchiveCategory in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to update a ArchiveCategory in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation
        /// of command types.
        /// </remarks>
        protected virtual void CreateArchiveCategoryUpdateCommand()
        {
            // @p_user_ and @p_update_id_ are InputOutput, as in the other update commands, so
            // collision details and the new update id come back in them.
            SqlCommand cmd = new SqlCommand("update_archive_category", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_category_name", SqlDbType.NVarChar, 100);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.InputOutput;
            param = cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.InputOutput;
            this.archiveCategoryUpdateCmd = cmd;
        }
        #endregion ArchiveCategory Common

        #region ArchivedFile Common
        /// <summary>
        /// Creates a ArchivedFile object from a given 
        /// SqlDataReader.
        /// </summary>
        /// <param name="sdr">The SqlDataReader to be used.</param>
        /// <returns>A updated ArchivedFile object.</returns>
        protected virtual IArchivedFile CreateArchivedFileFromSqlDataReader(SqlDataReader sdr)
        {
            // Reads by ordinal in the order of the SELECT in FindArchivedFile. Column 4 is the
            // computed flag, not the bytes.
            IArchivedFile cobj = (IArchivedFile)classFactory.GetEntityObject(EntityClass.ArchivedFile);
            cobj.ObjectId = this.CreateArchivedFileIdentifierFromSqlDataReader(sdr, 0);
            if (sdr.IsDBNull(1)) 
            {
                cobj.ParentRelatedArchiveCategoryEntityObjectId = null;
            }
            else
            {
                // A parent key becomes an identifier struct, and DBNull means no parent of that
                // kind.
                ArchiveCategoryIdentifier tarchive_categoryObjId;
                tarchive_categoryObjId.ArchiveCategoryId = sdr.GetGuid(1);
                cobj.ParentRelatedArchiveCategoryEntityObjectId = tarchive_categoryObjId;
            }
            if (sdr.IsDBNull(2)) 
            {
                cobj.ParentRelatedWatchedFolderEntityObjectId = null;
            }
            else
            {
                WatchedFolderIdentifier twatched_folderObjId;
                twatched_folderObjId.WatchedFolderId = sdr.GetGuid(2);
                cobj.ParentRelatedWatchedFolderEntityObjectId = twatched_folderObjId;
            }
            if (sdr.IsDBNull(3)) cobj.Description = null; else cobj.Description = sdr.GetString(3);
            // Column 4 is the computed flag. The CAST to BIT in the query is what lets GetBoolean
            // read it, because a bare CASE yields an int and GetBoolean would throw
            // InvalidCastException. True means no attachment. False gives an attachment that holds
            // only the file name and a PropertyLoad over FileAttachment_Load, not the bytes. A
            // NULL file_name with stored bytes gives an attachment with a null name.
            if (sdr.GetBoolean(4))
                cobj.FileAttachment = null;
            else
                if (sdr.IsDBNull(5)) cobj.FileAttachment = new FileAttachment(null, new PropertyLoad(cobj.FileAttachment_Load)); else cobj.FileAttachment = new FileAttachment(sdr.GetString(5), new PropertyLoad(cobj.FileAttachment_Load));
            if (sdr.IsDBNull(6)) cobj.CreateTimestamp = null; else cobj.CreateTimestamp = sdr.GetDateTime(6);
            if (sdr.IsDBNull(7)) cobj.CreateUser = null; else cobj.CreateUser = sdr.GetString(7);
            if (sdr.IsDBNull(8)) cobj.LastUpdateTimestamp = null; else cobj.LastUpdateTimestamp = sdr.GetDateTime(8);
            // A NULL update_id reads as 0.
            if (sdr.IsDBNull(9)) cobj.UpdateId = 0; else cobj.UpdateId = sdr.GetInt32(9);
            if (sdr.IsDBNull(10)) cobj.LastUpdateUser = null; else cobj.LastUpdateUser = sdr.GetString(10);
            cobj.ObjectStatus = ObjectStatus.Existing;
            cobj.HasUncommittedChanges = false;
            return this.OnArchivedFileLoad(cobj);
        }

        /// <summary>
        /// Retrieves a set of column values from the SqlDataReader, and 
        /// uses them to create a ArchivedFile identifier object.
        /// </summary>
        /// <param name="sdr">The SqlDataReader to be used.</param>
        /// <param name="index">The index of the first column to be read.</param>
        /// <returns>A ArchivedFile identifier object.</returns>
        protected virtual ArchivedFileIdentifier? CreateArchivedFileIdentifierFromSqlDataReader(SqlDataReader sdr, int index)
        {
            if (sdr.IsDBNull(index))
            {
                return null;
            }

            return new ArchivedFileIdentifier
            {
                ArchivedFileId = sdr.GetGuid(index)
            };
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to populate (get) a ArchivedFile in or from 
        /// the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to populate (get) a ArchivedFile in or
        /// from the repository. By caching this command, we eliminate the 
        /// overhead associated with the creation of command types.
        /// </remarks>
        protected virtual void CreateArchivedFileGetCommand()
        {
            // This command brings back no attachment bytes, only the flag and the file name. The
            // bytes are fetched through the BLOB command.
            SqlCommand cmd = new SqlCommand("get_archived_file", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archived_file_id", SqlDbType.UniqueIdentifier, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_watched_folder_id", SqlDbType.UniqueIdentifier, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_description", SqlDbType.NVarChar, 200);
            param.Direction = ParameterDirection.Output;
            // A flag in place of the bytes, so an ordinary get never transfers the attachment.
            param = cmd.Parameters.Add("@p_file_attachment_is_null", SqlDbType.Bit, 0);
            param.Direction = ParameterDirection.Output;
            // The file name is nvarchar(350), here and in the insert and update commands.
            param = cmd.Parameters.Add("@p_file_name", SqlDbType.NVarChar, 350);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_create_datetime", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_create_user", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_datetime", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_id", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_user", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            this.archivedFileGetCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to populate a BLOB column of a ArchivedFile in 
        /// from the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to populate a BLOB of ArchivedFile from the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation of command types.
        /// </remarks>
        protected virtual void CreateArchivedFileGetBLOBCommand()
        {
            // The command through which the attachment bytes are fetched on their own, with the
            // column chosen by @p_column_name_.
            SqlCommand cmd = new SqlCommand("get_archived_file_blob", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archived_file_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            cmd.Parameters.Add("@p_column_name_", SqlDbType.NVarChar, 128);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_blob_", SqlDbType.VarBinary, -1);
            param.Direction = ParameterDirection.Output;
            this.archivedFileGetBLOBCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to insert a ArchivedFile in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to insert a ArchivedFile in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation 
        /// of command types.
        /// </remarks>
        protected virtual void CreateArchivedFileInsertCommand()
        {
            SqlCommand cmd = new SqlCommand("insert_archived_file", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_watched_folder_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_description", SqlDbType.NVarChar, 200);
            // Size -1 declares varbinary(max), so the whole attachment can be sent in one value.
            cmd.Parameters.Add("@p_file_attachment", SqlDbType.VarBinary, -1);
            cmd.Parameters.Add("@p_file_name", SqlDbType.NVarChar, 350);
            cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            SqlParameter param;
            // The procedure generates the GUID and returns it here.
            param = cmd.Parameters.Add("@p_archived_file_id", SqlDbType.UniqueIdentifier, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            this.archivedFileInsertCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to delete a ArchivedFile in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to delete a ArchivedFile in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation
        /// of command types.
        /// </remarks>
        protected virtual void CreateArchivedFileDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand("delete_archived_file", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archived_file_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            this.archivedFileDeleteCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to update a ArchivedFile in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to update a ArchivedFile in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation
        /// of command types.
        /// </remarks>
        protected virtual void CreateArchivedFileUpdateCommand()
        {
            SqlCommand cmd = new SqlCommand("update_archived_file", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archived_file_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_watched_folder_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_description", SqlDbType.NVarChar, 200);
            cmd.Parameters.Add("@p_file_attachment", SqlDbType.VarBinary, -1);
            cmd.Parameters.Add("@p_file_name", SqlDbType.NVarChar, 350);
            // Set to true only when the bytes of the attachment being saved were never assigned.
            // It is the one input that tells that case apart from a removed attachment, since both
            // send DBNull bytes.
            cmd.Parameters.Add("@p_file_attachment_no_update", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            // InputOutput: it sends the saving user and returns the other user on an update
            // collision.
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.InputOutput;
            param = cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.InputOutput;
            this.archivedFileUpdateCmd = cmd;
        }
        #endregion ArchivedFile Common

        #region WatchedFolder Common
        /// <summary>
        /// Creates a WatchedFolder object from a given 
        /// SqlDataReader.
        /// </summary>
        /// <param name="sdr">The SqlDataReader to be used.</param>
        /// <returns>A updated WatchedFolder object.</returns>
        protected virtual IWatchedFolder CreateWatchedFolderFromSqlDataReader(SqlDataReader sdr)
        {
            // Reads by ordinal in the order of the SELECT in FindWatchedFolder: 0 id, 1
            // archive_category_id, 2 description, 3 unc_or_local_folder, and 4 to 8 for the audit
            // columns.
            IWatchedFolder cobj = (IWatchedFolder)classFactory.GetEntityObject(EntityClass.WatchedFolder);
            cobj.ObjectId = this.CreateWatchedFolderIdentifierFromSqlDataReader(sdr, 0);
            // A DBNull category key means no default category for the folder.
            if (sdr.IsDBNull(1)) 
            {
                cobj.ParentRelatedArchiveCategoryEntityObjectId = null;
            }
            else
            {
                ArchiveCategoryIdentifier tarchive_categoryObjId;
                tarchive_categoryObjId.ArchiveCategoryId = sdr.GetGuid(1);
                cobj.ParentRelatedArchiveCategoryEntityObjectId = tarchive_categoryObjId;
            }
            if (sdr.IsDBNull(2)) cobj.Description = null; else cobj.Description = sdr.GetString(2);
            if (sdr.IsDBNull(3)) cobj.UncOrLocalFolder = null; else cobj.UncOrLocalFolder = sdr.GetString(3);
            if (sdr.IsDBNull(4)) cobj.CreateTimestamp = null; else cobj.CreateTimestamp = sdr.GetDateTime(4);
            if (sdr.IsDBNull(5)) cobj.CreateUser = null; else cobj.CreateUser = sdr.GetString(5);
            if (sdr.IsDBNull(6)) cobj.LastUpdateTimestamp = null; else cobj.LastUpdateTimestamp = sdr.GetDateTime(6);
            // A NULL update_id reads as 0.
            if (sdr.IsDBNull(7)) cobj.UpdateId = 0; else cobj.UpdateId = sdr.GetInt32(7);
            if (sdr.IsDBNull(8)) cobj.LastUpdateUser = null; else cobj.LastUpdateUser = sdr.GetString(8);
            cobj.ObjectStatus = ObjectStatus.Existing;
            cobj.HasUncommittedChanges = false;
            return this.OnWatchedFolderLoad(cobj);
        }

        /// <summary>
        /// Retrieves a set of column values from the SqlDataReader, and 
        /// uses them to create a WatchedFolder identifier object.
        /// </summary>
        /// <param name="sdr">The SqlDataReader to be used.</param>
        /// <param name="index">The index of the first column to be read.</param>
        /// <returns>A WatchedFolder identifier object.</returns>
        protected virtual WatchedFolderIdentifier? CreateWatchedFolderIdentifierFromSqlDataReader(SqlDataReader sdr, int index)
        {
            // Null only for a DBNull id column.
            if (sdr.IsDBNull(index))
            {
                return null;
            }

            return new WatchedFolderIdentifier
            {
                WatchedFolderId = sdr.GetGuid(index)
            };
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to populate (get) a WatchedFolder in or from 
        /// the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to populate (get) a WatchedFolder in or
        /// from the repository. By caching this command, we eliminate the 
        /// overhead associated with the creation of command types.
        /// </remarks>
        protected virtual void CreateWatchedFolderGetCommand()
        {
            SqlCommand cmd = new SqlCommand("get_watched_folder", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_watched_folder_id", SqlDbType.UniqueIdentifier, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            param.Direction = ParameterDirection.Output;
            // The description is nvarchar(400) for watched folders against nvarchar(200) for
            // archived files. Each command uses the size of its own table.
            param = cmd.Parameters.Add("@p_description", SqlDbType.NVarChar, 400);
            param.Direction = ParameterDirection.Output;
            // The folder path is nvarchar(500), here and in the insert and update commands.
            param = cmd.Parameters.Add("@p_unc_or_local_folder", SqlDbType.NVarChar, 500);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_create_datetime", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_create_user", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_datetime", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_id", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_user", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            this.watchedFolderGetCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to populate a BLOB column of a WatchedFolder in 
        /// from the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to populate a BLOB of WatchedFolder from the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation of command types.
        /// </remarks>
        protected virtual void CreateWatchedFolderGetBLOBCommand()
        {
            SqlCommand cmd = new SqlCommand("get_watched_folder_blob", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_watched_folder_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            cmd.Parameters.Add("@p_column_name_", SqlDbType.NVarChar, 128);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_blob_", SqlDbType.VarBinary, -1);
            param.Direction = ParameterDirection.Output;
            this.watchedFolderGetBLOBCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to insert a WatchedFolder in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to insert a WatchedFolder in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation 
        /// of command types.
        /// </remarks>
        protected virtual void CreateWatchedFolderInsertCommand()
        {
            SqlCommand cmd = new SqlCommand("insert_watched_folder", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_description", SqlDbType.NVarChar, 400);
            cmd.Parameters.Add("@p_unc_or_local_folder", SqlDbType.NVarChar, 500);
            cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_watched_folder_id", SqlDbType.UniqueIdentifier, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            this.watchedFolderInsertCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to delete a WatchedFolder in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to delete a WatchedFolder in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation
        /// of command types.
        /// </remarks>
        protected virtual void CreateWatchedFolderDeleteCommand()
        {
            SqlCommand cmd = new SqlCommand("delete_watched_folder", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_watched_folder_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            param.Direction = ParameterDirection.Output;
            this.watchedFolderDeleteCmd = cmd;
        }

        /// <summary>
        /// Creates, if needed or resets if previous exists, a SqlCommand object
        /// that is used to update a WatchedFolder in the repository.
        /// </summary>
        /// <remarks>If the SqlCommand has not been create, creates a SqlCommand object
        /// that is used to update a WatchedFolder in the repository. By caching 
        /// this command, we eliminate the overhead associated with the creation
        /// of command types.
        /// </remarks>
        protected virtual void CreateWatchedFolderUpdateCommand()
        {
            SqlCommand cmd = new SqlCommand("update_watched_folder", this.connection);
            cmd.CommandTimeout = commandTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@p_watched_folder_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_archive_category_id", SqlDbType.UniqueIdentifier, 0);
            cmd.Parameters.Add("@p_description", SqlDbType.NVarChar, 400);
            cmd.Parameters.Add("@p_unc_or_local_folder", SqlDbType.NVarChar, 500);
            cmd.Parameters.Add("@p_ignore_collision_", SqlDbType.Bit, 0);
            SqlParameter param;
            param = cmd.Parameters.Add("@p_rc_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_update_ts_", SqlDbType.DateTime, 0);
            param.Direction = ParameterDirection.Output;
            param = cmd.Parameters.Add("@p_user_", SqlDbType.NVarChar, 50);
            // InputOutput: it sends the saving user and returns the other user on code 2.
            param.Direction = ParameterDirection.InputOutput;
            param = cmd.Parameters.Add("@p_update_id_", SqlDbType.Int, 0);
            param.Direction = ParameterDirection.InputOutput;
            this.watchedFolderUpdateCmd = cmd;
        }
        #endregion WatchedFolder Common

        /// <summary>
        /// Used to automatically generate the "WHERE" clause for a SqlCommand.
        /// </summary>
        /// <param name="searchCondition">A SearchCondition object containing the
        /// search conditions for the WHERE clause.</param>
        /// <param name="whereClause">An output parameter used pass back the WHERE clause.</param>
        /// <param name="whereClauseParameters">A array-list of SqlParameter objects containing the parameter value(s) required by the 
        /// WHERE clause.</param>
        protected virtual void BuildWhereClause(SearchCondition searchCondition, out string whereClause, out ArrayList whereClauseParameters)
        {
            // Both outputs stay null for a null or empty condition. Callers test the clause before
            // walking the list, because foreach over a null list throws NullReferenceException.
            string WhereClause = null;
            ArrayList whereClauseParamList = null;
            if ((searchCondition != null) && (!searchCondition.IsNullCondition()))
            {
                WhereClause = "";
                whereClauseParamList = new ArrayList();
                // Splitting on the bare prefix "@param_" makes every occurrence of that text in
                // the condition a split point, whether it is a placeholder or not.
                string[] sa = new string[] { "@param_" };
                string sct = searchCondition.GetText();
                string[] stk = sct.Split(sa, StringSplitOptions.None);

                int p = 0;
                foreach (string t in stk)
                {
                    WhereClause += t;
                    // A parameter follows a piece only while unused constants remain. With n
                    // placeholders there are n+1 pieces, so when n equals the constant count the
                    // last piece gets none. Extra placeholders are joined with nothing in between,
                    // and surplus constants are never emitted.
                    if (p < searchCondition.ConstantList.Count)
                    {
                        // A fresh SqlParameter is made on every call. A SqlParameter can belong to
                        // only one SqlParameterCollection, and adding one already held by an
                        // earlier command throws ArgumentException.
                        SqlParameter sp = new SqlParameter();
                        sp.DbType = searchCondition.ConstantList[p].DbType;
                        // SqlParameter treats a null Value as not supplied, and the command would
                        // then fail for a missing parameter. DBNull.Value sends SQL NULL instead.
                        // Under the default ANSI_NULLS setting, an equality test against NULL
                        // matches no rows.
                        if (searchCondition.ConstantList[p].Value == null)
                            sp.Value = System.DBNull.Value;
                        else
                            sp.Value = searchCondition.ConstantList[p].Value;
                        // Placeholders are numbered from 1 because p is incremented before it is
                        // formatted. For example, the text "[a] = @param_ AND [b] > @param_" with
                        // two constants splits into "[a] = ", " AND [b] > " and "". It is rebuilt
                        // as "[a] = @param_1 AND [b] > @param_2", with the two matching parameters
                        // in the list.
                        sp.ParameterName = "@param_" + (++p).ToString("d");
                        whereClauseParamList.Add(sp);
                        WhereClause += sp.ParameterName;
                    }
                }
            }
            whereClause = WhereClause;
            whereClauseParameters = whereClauseParamList;
        }

        /// <summary>
        /// Used to automatically generate the "ORDER BY" clause for a SqlCommand.
        /// </summary>
        /// <param name="sortSpecification">A SortSpecification object containing the
        /// search conditions.</param>
        protected virtual string BuildOrderByClause(SortSpecification sortSpecification)
        {
            // The text is placed verbatim after ORDER BY. No parameters are produced for it, so
            // whatever it contains becomes part of the SQL statement.
            if ((sortSpecification != null) && (!sortSpecification.IsNullCondition()))
                return sortSpecification.GetText();
            else
                return null;
        }

        #endregion Common Methods
    }

}
