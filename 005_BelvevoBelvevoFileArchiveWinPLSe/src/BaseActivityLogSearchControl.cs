/*
 * Searches activity log entries for this control. Find turns the two criteria text boxes into a
 * SearchCondition, asks the DAL repository for up to MaxResultCount rows sorted by
 * SortSpecification, binds them to resultsBindingSource, resizes the columns and switches the tab.
 * Clear and RefreshDomainLists bind a fresh list object from the class factory instead. Open
 * gathers the ObjectId of each selected grid row and raises the selection event.
 */
namespace Belvevo.BelvevoFileArchive.WinPL.SearchControls {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraLayout;

	using Belvevo.BelvevoFileArchive.BL;
	using Belvevo.BelvevoFileArchive.DAL;
	using Belvevo.BelvevoFileArchive.WinPL;

	/// <summary>
	/// Base class for search control.
	/// </summary>
	public partial class BaseActivityLogSearchControl {

		/// <summary>
		/// Read by Find on each search; a null value is passed to the repository unchanged.
		/// </summary>
		private SortSpecification sortSpecification;

		public SortSpecification SortSpecification {
			get { return sortSpecification; }
			set { sortSpecification = value; }
		}

		public override void Find() {
			var searchExpression = new SearchCondition();

			string activityTypeString = GetTextFilterValue(activityType_LftbTextEdit.EditValue);
			if (activityTypeString != null) {

				// And is appended only when an earlier criterion already exists, so each block can
				// stand first or be reordered.
				if (!searchExpression.IsNullCondition()) {
					searchExpression.AppendOperator(SearchConditionOperator.And);
				}

				searchExpression.AppendSearchCondition(
						ActivityLogPropertyName.ActivityType,
						SearchConditionExpressionOperator.Like,
						activityTypeString);
			}



			string activityDetailsStr = GetTextFilterValue(activityDetails_LftbTextEdit.EditValue);
			if (activityDetailsStr != null) {

				if (!searchExpression.IsNullCondition()) {
					searchExpression.AppendOperator(SearchConditionOperator.And);
				}

				searchExpression.AppendSearchCondition(
						ActivityLogPropertyName.ActivityDetails,
						SearchConditionExpressionOperator.Like,
						activityDetailsStr);
			}



			SortSpecification sortSpecification = this.SortSpecification;

			// Pending edits are cancelled and binding is suspended before the data source is
			// replaced; the finally block resumes binding and restores the cursor even if the
			// query throws.
			resultsBindingSource.CancelEdit();
			resultsBindingSource.SuspendBinding();
			try {
				this.Cursor = Cursors.WaitCursor;
				// With no criteria entered, null is passed instead of an empty condition.
				if (searchExpression.IsNullCondition()) {
					resultsBindingSource.DataSource = Global.ClassFactory.GetDALRepository().FindActivityLog(
							MaxResultCount,
							null,
							sortSpecification);
				}
				else {
					resultsBindingSource.DataSource = Global.ClassFactory.GetDALRepository().FindActivityLog(
							MaxResultCount,
							searchExpression,
							sortSpecification);
				}
			}
			finally {
				this.Cursor = Cursors.Default;
				resultsBindingSource.ResumeBinding();
			}
			SizeColumns();

			// Selects the tab page at index 1 once the results are bound and sized.
			tabbedControlGroup.SelectedTabPageIndex = 1; 
		}

		public override void Clear() {

			activityType_LftbTextEdit.EditValue = null;
			activityDetails_LftbTextEdit.EditValue = null;

			resultsBindingSource.DataSource = Global.ClassFactory.GetEntityListObject(EntityClass.ActivityLog);
		}

		public override void Open() {

			List<ActivityLog> activityLogList = GetSelectedActivityLogList();

			if (activityLogList.Count > 0) {

				List<IIdentifier> selectedObjIdList = new List<IIdentifier>();

				foreach (ActivityLog obj in activityLogList) {

					// Rows without an ObjectId are skipped; for example, three selected rows with
					// one null ObjectId raise the event with two ids, and none raise no event.
					if (obj.ObjectId != null) {
						selectedObjIdList.Add(obj.ObjectId.Value);
					}
				}

				if (selectedObjIdList.Count > 0) {
					this.OnEntityObjectSelectionEvent(new EntityObjectSelectionEventArgs(selectedObjIdList));
				}
			}
		}

		public override void RefreshDomainLists() {
			// Only in FormSearch mode are the results replaced.
			if (this.Mode == SearchControlMode.FormSearch) {
				resultsBindingSource.DataSource = Global.ClassFactory.GetEntityListObject(EntityClass.ActivityLog);
			}
		}

		public virtual List<ActivityLog> GetSelectedActivityLogList() {
			List<ActivityLog> list = new List<ActivityLog>();

			int[] selectedRowHandles = mainGridView.GetSelectedRows();

			if (selectedRowHandles != null) {
				for (int i = 0; i < mainGridView.SelectedRowsCount; i++) {
					// Rows whose object is not an ActivityLog are left out of the list.
					ActivityLog entityObject = mainGridView.GetRow(selectedRowHandles[i]) as ActivityLog;
					if (entityObject != null) list.Add(entityObject);
				}
			}

			return list;
		}

		protected virtual string GetText(object entityObject, string displayMember) {
			string retVal = null;

			if (entityObject != null) {

				// The property lookup ignores case; a null object or an unknown member gives null.
				PropertyDescriptor pd = TypeDescriptor.GetProperties(entityObject).Find(displayMember, true);
				if (pd != null) {
					retVal = Convert.ToString(pd.GetValue(entityObject));
				}
			}
			return retVal;
		}


		/// <summary>
		/// Gets a valid search expression from the specified editor value, replacing all
		/// user wildcard characters with the correct operators.
		/// </summary>
		/// <param name="editValue">The edit value.</param>
		protected string GetTextFilterValue(object editValue) {
			// Null, DBNull, non-string and empty values all give null, so Find adds no condition
			// for that field.
			if (editValue != DBNull.Value &&
					(!string.IsNullOrEmpty(editValue as string))) {

				string retVal = (string)editValue;

				// Matches %, _, or a bracketed set such as [abc], [^abc] or [a-z]; text with none
				// of these is wrapped, so "smith" becomes "%smith%", while "sm_th" is returned as
				// typed.
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("%|_|(\\[(\\^?)(\\w+)((-(\\w+))?)\\])");
				System.Text.RegularExpressions.Match v_match = regex.Match(retVal);
				if (!v_match.Success) retVal = "%" + retVal + "%";
            
				return retVal;
			}
			return null;
		}
		/// <summary>
		/// The default "Sort Specification" to use when performing a search.
		/// </summary>
		/// <value>Overide to return non-null value to alter default sorting behaviour.</value>
		public virtual SortSpecification DefaultSortSpecification {
			// Null means no default sort order.
			get { return null; }
		}
	}
}
