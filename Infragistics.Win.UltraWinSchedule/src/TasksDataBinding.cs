namespace Infragistics.Win.UltraWinSchedule {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Infragistics.Shared;
    using Infragistics.Win.UltraMessageBox;
    using System.Text;
    using System.Globalization;

    /// <summary>
    /// TasksDataBinding  - used to specify a data source for Tasks.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TasksDataBinding : DataBindingsBase {
        #region Private Members

        // The underlying data source list.
        //
        private TasksAdapter tasksAdapter;

        // Formatting settings used when converting bound values.
        //
        private string dateTimeFormatString;
        private System.IFormatProvider dateTimeFormatInfo;
        private DateSerializationMode dateSerializationMode;
        private DateDeserializationMode dateDeserializationMode;

        #endregion Private Members

        #region Constructor

        internal TasksDataBinding(UltraCalendarInfo calendarInfo)
            : base(calendarInfo, 13) {
        }

        #endregion Constructor

        #region Base Class Overrides

        /// <summary>
        /// The adapter is created on first access and then reused, so the pending sync list it
        /// holds stays with this binding for its lifetime.
        /// </summary>
        internal override DataBoundItemsBase ItemList {
            get {
                if (this.tasksAdapter == null)
                    this.tasksAdapter = new TasksAdapter(this.OwnerCalendarInfo.Tasks);

                return this.tasksAdapter;
            }
        }

        protected override PropertyDescriptor ItemPropertyDescriptorCreator(Type type, string name) { 
            throw new Exception( SR.GetString("LE_AppointmentsDataBinding_CannotBind") );
        }

        /// <summary>
        /// Each source row becomes a new Task that keeps its list index and row object. Dirtying it
        /// against the owner calendar decides whether the row is reported as a valid item.
        /// </summary>
        internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem ) {
 	        Task newObject = new Task( listIndex, listObject );
            IDataBoundItem value =  (IDataBoundItem)newObject;
            isValidItem = value.DirtyItem( this.OwnerCalendarInfo, true );
            return value;
        }

        /// <summary>
        /// Removing the source empties the root task collection, so no task stays tied to rows that
        /// are gone.
        /// </summary>
        protected internal override void OnDataSourceRemoved() {
            UltraCalendarInfo ci = this.OwnerCalendarInfo;
            if ( ci != null )
                ci.Tasks.Clear(TasksCollection.Notification.All, false, false);
        }

        /// <summary>
        /// Rebuilds the whole task tree from flat rows. Order matters: first the pending list is
        /// emptied, then the base creates one Task per row into that list, then children are
        /// attached to parents, and only then are dependencies resolved.
        /// </summary>
        protected override void FullSynchronization( IList itemList, IList boundList ) {
            UltraCalendarInfo ci = this.OwnerCalendarInfo;
            TasksCollection tasks = ci != null ? ci.Tasks : null;

            if ( tasks == null )
                return;

            #region Clear Pending Full Sync
            // Clear out any pending tasks for a previous full sync.
            //
            Dictionary<Guid,Task> dictionary = this.tasksAdapter != null ? this.tasksAdapter.PendingSyncList : null;

            // Tasks left from an earlier sync must not mix with the new rows, or stale parents
            // could adopt new children.
            if ( dictionary != null && dictionary.Count > 0 )
                dictionary.Clear();
            #endregion Clear Pending Full Sync

            // Create the task objects and store them in the pending list.
            //
            base.FullSynchronization( itemList, boundList );

            // Read again because the base pass may have created the dictionary on its first add,
            // so the earlier reference can be null.
            dictionary = this.tasksAdapter != null ? this.tasksAdapter.PendingSyncList : null;

            #region Populate collections.
            if ( dictionary != null ) {
                Dictionary<Guid,Task>.ValueCollection values = dictionary.Values;

                Task parent;
                TasksCollection parentTasks;
                Guid? id;

                // Enumeration follows the dictionary's order, not the source row order. A child
                // may therefore be reached before its parent, and this still works because every
                // task is already in the dictionary.
                foreach ( Task node in values ) {
                    parent = null;
                    parentTasks = null;

                    // A missing or empty parent id makes the task a root task.
                    id = node.GetParentTaskId(ci);

                    // If there is a parent Id that is not an empty guid...
                    //
                    if ( id.HasValue && !(id.Value.Equals(Guid.Empty)) ) {
                        // Try to get the parent's task collection...
                        //
                        if ( !dictionary.TryGetValue(id.Value, out parent ) )
                            continue;

                        // A task whose parent id is not among this sync's rows is attached nowhere
                        // and is left out of the tree.
                        parentTasks = parent.Tasks;
                    } else
                        parentTasks = tasks;

                    if ( parentTasks != null )
                        parentTasks.InsertHelper(-1, node, TasksCollection.Notification.All, false);
                }
            }
            #endregion Populate collections.

            #region Dependencies
            // Build a new flat table from the populated hierarchy, since the items
            // arrive from the data source in no guaranteed hierarchical order.
            Dictionary<Guid,Task> flatTable = new Dictionary<Guid, Task>(0);
            // Dependencies are resolved only after the whole hierarchy exists, so a dependency on
            // any task can be found in the flat table whatever order the rows came in.
            tasks.InitializeFlatTaskTable(ref flatTable);
            tasks.InitializeTaskDependencies(flatTable);
            #endregion Dependencies
        }

        #endregion Base Class Overrides

        #region Public Methods

        #region DateTimeFormatString
        /// <summary>
        /// Returns true if the DateTimeFormatString member is set to a non-Null value.
        /// </summary>
        /// <returns>True if the property has been set</returns>
        protected bool ShouldSerializeDateTimeFormatString() { return this.DateTimeFormatString != null; }

        /// <summary>
        /// Resets the DateTimeFormatString member to Null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateTimeFormatString() { this.DateTimeFormatString = null; }
        #endregion // DateTimeFormatString

        #region DateTimeFormatInfo
        /// <summary>
        /// Returns true if the DateTimeFormatInfo member is set to a non-Null value.
        /// </summary>
        /// <returns>True if the property has been set</returns>
        protected bool ShouldSerializeDateTimeFormatInfo() { return this.DateTimeFormatInfo != null;  }

        /// <summary>
        /// Resets the DateTimeFormatInfo member to Null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateTimeFormatInfo() { this.DateTimeFormatInfo = null; }
        #endregion // DateTimeFormatInfo

        #region PropertyNames
        /// <summary>
        /// True as soon as any one member name is non-empty; an empty or null names array counts as
        /// nothing set.
        /// </summary>
        private bool IsMemberPropertySet {  
            get { 
                string[] names = this.PropertyNames; 
                int count = names == null ? 0 : names.Length;
                for ( int i = 0; i < count; i++ )
                    if ( !string.IsNullOrEmpty(names[i]) )
                        return true;

                return false;
            }
        }

        /// <summary>
        /// Only Name, StartDateTime and Duration are required. A missing value for any other member
        /// never raises the data error.
        /// </summary>
        internal bool IsRequired(TasksDataBindingPropertyIds propId) {
            switch (propId) {
            case TasksDataBindingPropertyIds.NameMember:
            case TasksDataBindingPropertyIds.StartDateTimeMember:
            case TasksDataBindingPropertyIds.DurationMember:
                return true;
            default:
                return false;
            }
        }
        #endregion // PropertyNames


        #endregion Public Methods

        #region Private Methods

        #region PropertyNames
        /// <summary>
        /// The enum value is used directly as the index, so the ids must stay within the range of
        /// the PropertyNames array.
        /// </summary>
        private string GetPropertyName( TasksDataBindingPropertyIds propId ) {             
            return this.PropertyNames[ (int)propId ];
        }

        private void SetPropertyName( string name, TasksDataBindingPropertyIds propId ) {   
            // The comparison is case-insensitive, so changing "Name" to "NAME" is treated as no
            // change: nothing is stored, nothing is dirtied and no notification is sent.
            string strippedName = DataBindingUtils.StripMember(name);
            string oldPropertyName = this.PropertyNames[ (int)propId ];

            // If the propertyname is different than the one we already have ...
            //
            if ( !string.Equals( strippedName, oldPropertyName, StringComparison.InvariantCultureIgnoreCase) ) {

                // Flag to tell us whether the old property name was non-empty.
                //
                bool hadOldProperty = !string.IsNullOrEmpty(oldPropertyName);

                // Set the new value.
                //
                this.PropertyNames[(int)propId] = strippedName;

                // Reset the descriptors to reflect the change in BindingList.
                //
                InitializePropertyDescriptors();

                // Bound values are dirtied only when a member was mapped before. Mapping a member
                // for the first time leaves the tasks as they are.
                if ( hadOldProperty && this.OwnerCalendarInfo != null ) {
                    // Dirty all of the relevant task properties.
                    //
                    TasksCollection tasks = this.OwnerCalendarInfo.Tasks;
                    // Only the root collection is walked here; child tasks are not visited by this
                    // loop.
                    for ( int i = 0; i < tasks.Count; i++ ) {
                        Task task = tasks[i];
                        task.DirtyBoundPropertyValue( propId );
                    }

                }

                // Let anyone who cares, know that we've updated the name.
                this.NotifyPropChange( propId );
            }
        }

        // Converts TasksDataBindingPropertyIds enum value to the corresponding TaskBoundPropertyIds enum value.
        //
        // Note: The numbering for many of the TaskBoundPropertyIds corresponds exactly to the TasksDataBindingPropertyIds.
        //       So, this is just explicit so that it doesn't break if the numbers diverge at some point.
        //
        internal static TaskBoundPropertyIds FromBoundPropId(TasksDataBindingPropertyIds propId) {
            // Ids with no entry here, IdMember included, map to None.
            switch (propId) {
            case TasksDataBindingPropertyIds.AllPropertiesMember:
                return TaskBoundPropertyIds.All;
            case TasksDataBindingPropertyIds.DurationMember:
                return TaskBoundPropertyIds.Duration;
            case TasksDataBindingPropertyIds.NameMember:
                return TaskBoundPropertyIds.Name;
            case TasksDataBindingPropertyIds.StartDateTimeMember:
                return TaskBoundPropertyIds.StartDateTime;
            case TasksDataBindingPropertyIds.ParentTaskIdMember:
                return TaskBoundPropertyIds.ParentTaskId;
            case TasksDataBindingPropertyIds.ProjectKeyMember:
                return TaskBoundPropertyIds.ProjectKey;
            case TasksDataBindingPropertyIds.ConstraintMember:
                return TaskBoundPropertyIds.Constraint;
            case TasksDataBindingPropertyIds.ConstraintDateTimeMember:
                return TaskBoundPropertyIds.ConstraintDateTime;
            case TasksDataBindingPropertyIds.DeadlineMember:
                return TaskBoundPropertyIds.Deadline;
            case TasksDataBindingPropertyIds.MilestoneMember:
                return TaskBoundPropertyIds.Milestone;
            case TasksDataBindingPropertyIds.NotesMember:
                return TaskBoundPropertyIds.Notes;
            case TasksDataBindingPropertyIds.PercentCompleteMember:
                return TaskBoundPropertyIds.PercentComplete;
            default:
                return TaskBoundPropertyIds.None;
            }
        }
        #endregion PropertyNames

        /// <summary>
        /// Reads one member from the task's row and converts it. Returns false, with DBNull as the
        /// value, when there is no binding list, no descriptor for the member, or the descriptor
        /// throws.
        /// </summary>
        internal bool BoundPropertyGet(Task task, TasksDataBindingPropertyIds propId, out object value) {
            // Set the default.
            value = DBNull.Value;

            if ( this.BindingList == null )
                return false;

            IDataBoundItem boundItem = task as IDataBoundItem;
            object dataItem = boundItem != null ? boundItem.ListObject : null;

            PropertyDescriptor desc = this.PropertyDescriptors[(int)propId];
            if ( desc == null )
                return false;
            
            object rawValue = null;

            // Try to get the value from the item...
            //
            try {
                rawValue = desc.GetValue( dataItem );
            } catch {
                // A failing getter is treated as "no value" rather than passed on to the caller.
                return false;
            }

            // If the bound value is missing...
            //
            if ( rawValue == null || rawValue == DBNull.Value ) {
                // We're trying to "use" all properties, so it's expected that it 
                // would be missing some...
                if ( !task.usedAllProperties ) {
                    // Notify anyone who cares that an error was detected...
                    //
                    if ( this.IsRequired(propId) ) {
                        // The error event is raised only for a required member that is null or
                        // DBNull, and only when the task is not loading from all properties at
                        // once.
                        string dialogMessage = SR.GetString( "TasksDataBinding_TaskDataError_DialogMessage" );
                        TaskDataErrorEventArgs eventArgs = new TaskDataErrorEventArgs(task, propId, this.ShowErrorMessageBox, this.PropertyNames[(int)propId], rawValue, dialogMessage );
                        this.OwnerCalendarInfo.OnTaskDataError(eventArgs);

                        // Show the MessageBox if they didn't request that we don't
                        //
                        if ( eventArgs.ShowMessageBox ) {
                            // Disable the message box for next time...
                            //
                            this.ShowErrorMessageBox = false;
                            // The flag is cleared before showing, so the box appears at most once
                            // until ShowErrorMessageBox is set again, however many rows lack data.
                            UltraMessageBoxManager.Show( dialogMessage, SR.GetString( "TasksDataBinding_TaskDataError_DialogTitle") );
                        }
                    }
                }
            }
            
            // Attempt to convert it to the appropriate type...
            //
            return this.Convert( rawValue, propId, out value );
        }

        /// <summary>
        /// Converts a raw source value to the type the task property expects. Null and DBNull
        /// always give DBNull and false. An id not listed in the switch also gives false.
        /// </summary>
        internal bool Convert( object rawValue, TasksDataBindingPropertyIds propId, out object value ) {
            // Assume we failed until known otherwise...
            //
            value = DBNull.Value;
            bool wasDataBound = false;
            // No culture is passed, so only the format string and format provider given here shape
            // the parsing.
            CultureInfo culture = null;

            string formatString = this.DateTimeFormatString;
            IFormatProvider formatProvider = this.DateTimeFormatInfo;

            if ( rawValue != DBNull.Value && rawValue != null ) {
                switch (propId) {
                    case TasksDataBindingPropertyIds.StartDateTimeMember:
                        // Start times go through the date helper so that the serialization and
                        // deserialization modes apply. Success is judged by the result actually
                        // being a DateTime.
                        value = DataBindingsBase.ConvertDateTimeHelper(rawValue, this.DateSerializationMode, this.DateDeserializationMode, formatString, formatProvider);
                        wasDataBound = value is DateTime;
                        break;
                    case TasksDataBindingPropertyIds.DurationMember:
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(TimeSpan), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.NameMember:
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(string), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.ProjectKeyMember:
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(string), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.ParentTaskIdMember:
                    case TasksDataBindingPropertyIds.IdMember:
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(Guid), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.ConstraintMember:
                        {
                            // An integer that is not a defined TaskConstraint still counts as
                            // bound. For example, 99 gives AsSoonAsPossible with a result of true,
                            // so a bad code never fails the row.
                            object intValue = DataBindingUtils.DataBindConvert(rawValue, typeof(int), culture, formatString, formatProvider, out wasDataBound);

                            // This gets the enum value from an int value, falling back to the
                            // default constraint if it was not a valid enum value.
                            value = wasDataBound && intValue is int && Enum.IsDefined(typeof(TaskConstraint), intValue) ?
                                        (TaskConstraint)(int)intValue :
                                        TaskConstraint.AsSoonAsPossible;

                            break;
                        }
                    case TasksDataBindingPropertyIds.ConstraintDateTimeMember:
                        // Constraint and deadline dates use the plain converter, so the date
                        // serialization modes are not applied to them on read, unlike the start
                        // time.
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(DateTime), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.DeadlineMember:
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(DateTime), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.MilestoneMember:
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(bool), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.NotesMember:
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(string), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.PercentCompleteMember:
                        value = DataBindingUtils.DataBindConvert(rawValue, typeof(float), culture, formatString, formatProvider, out wasDataBound);
                        break;
                    case TasksDataBindingPropertyIds.AllPropertiesMember:
                        {
                            // Any value that is not a byte array gives null and false rather than
                            // an exception.
                            byte[] allPropsAsAByteArray = rawValue as byte[];
                            Task taskFromAllProperties = allPropsAsAByteArray != null ? Task.FromBytes(allPropsAsAByteArray) : null;

                            value = taskFromAllProperties;
                            wasDataBound = taskFromAllProperties != null;
                        }

                        break;
                }
            }

            return wasDataBound;
        }

        // Sets the task's raw bound property.
        internal bool BoundPropertySet( Task task, TasksDataBindingPropertyIds propId, object value ) {
            // If the task is bad...
            if ( task == null || task.Disposed )
                return false;

            // The cast needs the task to be an IDataBoundItem; a task with no row object is not
            // written.
            IDataBoundItem boundTask = (IDataBoundItem)task;
            object dataItem = boundTask.ListObject;
            if ( dataItem == null )
                return false;

            PropertyDescriptor dataDesc = this.PropertyDescriptors[(int)propId];

            if ( dataDesc != null ) {
                
                // Source notifications are switched off during the write, so that this change does
                // not come back as a change from the source and re-sync the task being written.
                this.WireDataSource( false );

                // Wrapped in BeginEdit and EndEdit so that the row commits the change as one edit;
                // the finally block ends the edit and switches source notifications back on even
                // when SetValue fails.
                DataBindingsBase.BeginEdit( dataItem );

                try {

                    // If the DateTime should be converted to universal time, then convert it...
                    //
                    if ( this.DateSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime && value is DateTime)
                        value = ((DateTime)value).ToUniversalTime();

                    // Data sources expect DBNull rather than null for an empty field.
                    if ( value == null )
                        value = DBNull.Value;

                    try {
                        dataDesc.SetValue( dataItem, value );
                    } catch {
                        return false;
                    }


                } finally {
                    DataBindingsBase.EndEdit( dataItem );
                    this.WireDataSource( true );
                }

                return true;
            }

            return false;
        }

        #endregion Private Methods

        #region Public Properties

        #region TasksCollection

        // Exposes the root tasks collection so that the task hierarchy can be accessed.
        // 
        internal TasksCollection TasksCollection {
            get {
                // Needs an owner calendar; with none it throws.
                return this.OwnerCalendarInfo.Tasks;
            }
        }

        #endregion TasksCollection

        #region AllPropertiesMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_AllPropertiesMember")]
        [ DefaultValue(null)]
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string AllPropertiesMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.AllPropertiesMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.AllPropertiesMember );
            }
        }

        #endregion AllPropertiesMember

        #region StartDateTimeMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("TasksDataBinding_StartDateTimeMember")]
        [ DefaultValue(null)]
        public string StartDateTimeMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.StartDateTimeMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.StartDateTimeMember );
            }
        }
        #endregion StartDateTimeMember

        #region ConstraintMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_ConstraintMember")]
        [ DefaultValue(null)]
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string ConstraintMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.ConstraintMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.ConstraintMember );
            }
        }
        #endregion ConstraintMember

        #region ConstraintDateTimeMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_ConstraintDateTimeMember")]
        [ DefaultValue(null)]
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string ConstraintDateTimeMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.ConstraintDateTimeMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.ConstraintDateTimeMember );
            }
        }
        #endregion ConstraintDateTimeMember

        #region DeadlineMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_DeadlineMember")]
        [ DefaultValue(null)]
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string DeadlineMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.DeadlineMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.DeadlineMember );
            }
        }
        #endregion DeadlineMember

        #region MilestoneMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("TasksDataBinding_MilestoneMember")]
        [ DefaultValue(null)]
        public string MilestoneMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.MilestoneMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.MilestoneMember );
            }
        }
        #endregion MilestoneMember

        #region NotesMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("TasksDataBinding_NotesMember")]
        [ DefaultValue(null)]
        public string NotesMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.NotesMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.NotesMember );
            }
        }
        #endregion NotesMember

        #region PercentCompleteMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_PercentCompleteMember")]
        [ DefaultValue(null)]
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string PercentCompleteMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.PercentCompleteMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.PercentCompleteMember );
            }
        }
        #endregion PercentCompleteMember

        #region NameMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("TasksDataBinding_NameMember")]
        [ DefaultValue(null)]
        public string NameMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.NameMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.NameMember );
            }
        }
        #endregion NameMember

        #region IdMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_IdMember")]
        [ DefaultValue(null)]
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string IdMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.IdMember);
            }
            set { 
                this.SetPropertyName( value, TasksDataBindingPropertyIds.IdMember );
            }
        }
        #endregion IdMember

        #region ParentTaskIdMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("TasksDataBinding_ParentTaskIdMember")]
        [ DefaultValue(null)]
        public string ParentTaskIdMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.ParentTaskIdMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.ParentTaskIdMember );
            }
        }

        #endregion ParentTaskIdMember

        #region ProjectKeyMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_ProjectKeyMember")]
        [ DefaultValue(null)]
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string ProjectKeyMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.ProjectKeyMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.ProjectKeyMember );
            }
        }
        #endregion ProjectKeyMember

        #region DurationMember
        /// <summary>
        /// Returns or sets the PropertyName.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_DurationMember")]
        [ DefaultValue(null)]
        [LocalizedCategory("LC_Data")]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public string DurationMember {
            get {
                return this.GetPropertyName(TasksDataBindingPropertyIds.DurationMember);
            }
            set {
                this.SetPropertyName( value, TasksDataBindingPropertyIds.DurationMember );
            }
        }

        #endregion DurationMember

        #region DateSerializationMode
        /// <summary>
        /// Gets or sets how DateTimes are serialized.
        /// </summary>
        /// <value>Default is <see cref="DateSerializationMode.SerializeDatesAsLocalTime"/>.</value> 
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("TasksDataBinding_DateSerializationMode")]
        public virtual DateSerializationMode DateSerializationMode {
            get {
                return this.dateSerializationMode;
            }
            set {
                if ( value != this.dateSerializationMode ) {
                    this.dateSerializationMode = value;
                    this.NotifyPropChange(PropertyIds.DateSerializationMode);
                }
            }
        }

        /// <summary>
        /// Returns true if the DateSerializationMode member has been set to a non-default value.
        /// </summary>
        /// <returns>True if the property has been set</returns>
        protected bool ShouldSerializeDateSerializationMode() { return this.DateSerializationMode != DateSerializationMode.SerializeDatesAsLocalTime; }

        /// <summary>
        /// Resets the DateSerializationMode member to it's default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateSerializationMode() { this.DateSerializationMode = DateSerializationMode.SerializeDatesAsLocalTime; }
        #endregion // DateSerializationMode

        #region DateDeserializationMode
        /// <summary>
        /// Gets or sets how Dates are deserialized.
        /// </summary>
        /// <value>Default is <see cref="DateDeserializationMode.Default"/>.</value> 
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("TasksDataBinding_DateDeserializationMode")]
        public DateDeserializationMode DateDeserializationMode {
            get {
                return this.dateDeserializationMode;
            }
            set {
                if ( value != this.dateDeserializationMode ) {
                    this.dateDeserializationMode = value;
                    this.NotifyPropChange(PropertyIds.DateDeserializationMode);
                }
            }
        }

        /// <summary>
        /// Returns true if the DateDeserializationMode member has been set to a non-default value.
        /// </summary>
        /// <returns>True if the property has been set</returns>
        protected bool ShouldSerializeDateDeserializationMode() { return this.DateDeserializationMode != DateDeserializationMode.Default; }

        /// <summary>
        /// Resets the DateDeserializationMode member to it's default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDateDeserializationMode() { this.DateDeserializationMode = DateDeserializationMode.Default; }
        #endregion // DateDeserializationMode

        #region DateTimeFormatString
        /// <summary>
        /// Indicates the date/time formatting string we should use when parsing DateTimes from strings.
        /// </summary>
        [LocalizedDescription("TasksDataBinding_DateTimeFormatString")]
        [LocalizedCategory("LC_Data")]
        public virtual string DateTimeFormatString { 
            get {
                return this.dateTimeFormatString;
            }
            set {
                if( value != this.dateTimeFormatString ) {
                    this.dateTimeFormatString = value;
                    NotifyPropChange( PropertyIds.DateTimeFormatString );
                }
            }
        }
        #endregion DateTimeFormatString

        #region DateTimeFormatInfo
        /// <summary>
        /// Indicates the IFormatProvider that converting date times should use.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [LocalizedDescription("TasksDataBinding_DateTimeFormatInfo")]
        public virtual System.IFormatProvider DateTimeFormatInfo { 
            get {
                return this.dateTimeFormatInfo;
            }
            set {
                if( value != this.dateTimeFormatInfo ) {
                    this.dateTimeFormatInfo = value;
                    NotifyPropChange( PropertyIds.DateTimeFormatInfo );
                }
            }
        }
        #endregion DateTimeFormatInfo
        
        #endregion Public Properties

        #region ShouldSerialize and Reset
    
        /// <summary>
        /// Returns true if the DataBinding object should be serialzed
        /// </summary>
        public override bool ShouldSerialize() {
            // The binding is serialized when any member is mapped, any date setting differs from
            // its default, or the base has state.
            return this.IsMemberPropertySet 
                 || this.ShouldSerializeDateSerializationMode() 
                 || this.ShouldSerializeDateDeserializationMode() 
                 || this.ShouldSerializeDateTimeFormatInfo() 
                 || this.ShouldSerializeDateTimeFormatString() 
                 || base.ShouldSerialize();
        }

        /// <summary>
        /// Resets property values to their default values.
        /// </summary>
        public override void Reset() {
            // Only the date settings are reset here; member names are left to the base reset.
            this.ResetDateSerializationMode();
            this.ResetDateDeserializationMode();
            this.ResetDateTimeFormatString();
            this.ResetDateTimeFormatInfo();

            base.Reset();
        }

        #endregion ShouldSerialize and Reset

        internal byte[] SaveTask(Task task) {
            // The kind written into the saved bytes follows the serialization mode: UTC for
            // universal time, Local otherwise. The flag marks this save as going to the data
            // source.
            TasksDataBindingStreamingContext context = new TasksDataBindingStreamingContext(this.DateSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime ? DateTimeKind.Utc : DateTimeKind.Local, true);
            return task.Save( context );
        }

        #region TasksAdapter Class

        // Exposes the task hierarchy to the data binding as a flat list. The flat list
        // is rebuilt whenever the underlying collection changes.

        private class TasksAdapter : DataBoundItemsBase {

            /// <summary>
            /// The adapter holds the root collection; all structural changes go through it.
            /// </summary>
            private RootTasksCollection tasks;
            private List<Task> flatList;
            private Dictionary<Guid, Task> pendingSyncList;

            public TasksAdapter( RootTasksCollection tasks ) {
                this.tasks = tasks;
            }

            /// <summary>
            /// Built lazily and thrown away on every change, so Count, the indexer and enumeration
            /// always reflect the current tree.
            /// </summary>
            private List<Task> FlatList {
                get {
                    if ( this.flatList == null ) {
                        this.flatList = new List<Task>();
                        PopulateFlatList(this.tasks, this.flatList );
                    }

                    return this.flatList;
                }
            }

            /// <summary>
            /// Depth-first in tree order: a parent comes before its children. Roots A (summary
            /// holding B and C) and D give A, B, C, D. Children of non-summary tasks are not
            /// listed.
            /// </summary>
            private static void PopulateFlatList( TasksCollection tasks, List<Task> list ) {
                int count = tasks.Count;

                // Traverse the collection...
                //
                for ( int i = 0; i < count; i++ ) {
                    Task node = tasks[i];

                    // Add the node to the list.
                    //
                    list.Add( node );
                    
                    if ( node.IsSummary )
                        PopulateFlatList(node.Tasks, list );
                }
            }
            
            #region Base overrides

            public override void DirtyList( bool dirtyEveryItem ) {
                // Should we trigger a full dirty?
                //
                if ( dirtyEveryItem ) {
                    // The flat list is dropped only on a full dirty; a partial dirty keeps it.
                    this.flatList = null;

                    // Dirty everything in the collection.
                    //
                    this.tasks.DirtyAllTasks(false);
                }

                // Let the collection know the data source changed so that new
                // parent-child relationships can be reflected in the UI.
                // 
                this.tasks.OnDataSourceChanged(null);

                // Use the SubObjectBase implementation of NotifyPropChange rather than
                // the one on the TasksCollection, which does something different.
                ((SubObjectBase)this.tasks).NotifyPropChange(PropertyIds.Tasks);
            }

            /// <summary>
            /// The cached flat list is dropped before the collection changes so it is rebuilt on
            /// next use.
            /// </summary>
            public override void Clear() {
                this.flatList = null;
                this.tasks.Clear(TasksCollection.Notification.All, false, false);
            }

            /// <summary>
            /// New tasks are always appended to the root collection, and the index returned is
            /// their position among the roots.
            /// </summary>
            public override int Add( object value ) {
                this.flatList = null;
                int index = this.tasks.Count;
                this.tasks.InsertHelper(-1, value as Task, TasksCollection.Notification.All, false);
                return index;
            }

            public override int Count { get { return this.FlatList.Count; } }

            /// <summary>
            /// The index is a position in the flat list, so the task there is removed from the
            /// collection that holds it: the root collection or its parent's Tasks.
            /// </summary>
            public override void RemoveAt( int index ) {
                Task task = this.FlatList[ index ];
                this.flatList = null;
                TasksCollection parentTasks = task.Parent == null ? this.tasks : task.Parent.Tasks;
                parentTasks.RemoveHelper( parentTasks.IndexOf( task ), TasksCollection.Notification.All, false, false );
            }

            public override object this[int index] {
                get {
                    return this.FlatList[ index ];
                }
            }

            public override IEnumerator GetEnumerator() {
                IEnumerable enumerable = this.FlatList;
                return enumerable.GetEnumerator();
            }

            /// <summary>
            /// Used only during full synchronization; tasks are keyed by their Id. Dictionary.Add
            /// throws on a second task with the same Id.
            /// </summary>
            internal override void Add_FullSynchronization(object value) {
                if (pendingSyncList == null)
                    pendingSyncList = new Dictionary<Guid, Task>();

                Task task = value as Task;
                pendingSyncList.Add( task.Id, task );
            }

            internal Dictionary<Guid, Task> PendingSyncList { get { return this.pendingSyncList; } }
            #endregion
        }

        #endregion TasksAdapter Class

    }

    #region TasksDataBindingStreamingContext Class

    // We'll use this to pass contextual information during serialization, particularly
    // which date serialization mode is currently being used.
    //
    internal class TasksDataBindingStreamingContext {
        /// <summary>
        /// Tells the task save code whether dates are written as UTC or local time.
        /// </summary>
        internal DateTimeKind DateSerializationMode;
        /// <summary>
        /// True when the bytes are meant for the data source.
        /// </summary>
        internal bool SerializingToDataSource;

        internal TasksDataBindingStreamingContext( DateTimeKind dateSerializationMode, bool serializingToDataSource ) {
            this.DateSerializationMode = dateSerializationMode;
            this.SerializingToDataSource = serializingToDataSource;
        }
    }

    #endregion TasksDataBindingStreamingContext Class

    #region TaskDataInitializedEventArgs Class

    /// <summary>
    /// Event args passed to 'TaskDataInitialized' event handler.
    /// </summary>
    public class TaskDataInitializedEventArgs : System.EventArgs {
        private Task task;

        internal TaskDataInitializedEventArgs( Task task ) {
            this.task = task;
        }

        /// <summary>
        /// Returns the Task that needs to fully initialize itself.
        /// </summary>
        public Task Task { get{ return this.task; } }

    }

    #endregion TaskDataInitializedEventArgs Class

    #region TaskDataErrorEventArgs Class
    /// <summary>
    /// The event args used when a task's required bound data is missing.
    /// </summary>
    public class TaskDataErrorEventArgs : DataErrorEventArgsBase {
        private Task task;
        /// <summary>
        /// Starts as None until the constructor sets the real member.
        /// </summary>
        private TasksDataBindingPropertyIds propertyId = TasksDataBindingPropertyIds.None;

        internal TaskDataErrorEventArgs(Task task, TasksDataBindingPropertyIds propertyId, bool showMessageBox, string memberName, object boundValue, string message)
            : base( showMessageBox, memberName, boundValue, message ) {
            this.task = task;
            this.propertyId =  propertyId;
        }

        /// <summary>
        /// Indicates the task that couldn't be read from the data source because of missing data.
        /// </summary>
        public Task Task { get { return this.task; } }

        /// <summary>
        /// Indicates which task property is involved.
        /// </summary>
        public TasksDataBindingPropertyIds PropertyId { get{ return this.propertyId; } }
    }
    #endregion // TaskDataErrorEventArgs
}
