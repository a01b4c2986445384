// Stand-in for the JoinView component: a bindable view over a child table that shows its own
// columns and its parents' columns through named relations. The columns are a comma list of
// "Relation.Column [Alias]" or "Column [Alias]"; the filter and sort apply to the child table
// as a DataView's do. The rows are taken when the view is made.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace JoinView
{
	public class JoinViewRow
	{
		private JoinView view;
		private DataRow row;

		internal JoinViewRow(JoinView view, DataRow row)
		{
			this.view = view;
			this.row = row;
		}

		public DataRow Row { get { return row; } }

		/// <summary>The value of column i, or DBNull once the row is gone.</summary>
		public object this[int i]
		{
			get
			{
				if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
					return DBNull.Value;
				JoinView.ViewColumn column = view.columns[i];
				DataRow source = column.relation == null ? row : row.GetParentRow(column.relation);
				return source == null ? DBNull.Value : source[column.name];
			}
		}
	}

	public class JoinView : IBindingList, ITypedList
	{
		internal class ViewColumn
		{
			public string relation, name, alias;
			public Type type;
		}

		private class ColumnDescriptor : PropertyDescriptor
		{
			private int index;
			private Type type;

			public ColumnDescriptor(string alias, int index, Type type) : base(alias, null)
			{
				this.index = index;
				this.type = type;
			}

			public override Type ComponentType { get { return typeof(JoinViewRow); } }
			public override bool IsReadOnly { get { return true; } }
			public override Type PropertyType { get { return type; } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return ((JoinViewRow)component)[index]; }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { throw new NotSupportedException(); }
			public override bool ShouldSerializeValue(object component) { return false; }
		}

		internal List<ViewColumn> columns = new List<ViewColumn>();
		private List<JoinViewRow> rows = new List<JoinViewRow>();
		private PropertyDescriptorCollection properties;

		public event ListChangedEventHandler ListChanged;

		public JoinView(DataTable child, string columnList, string filter, string sort)
		{
			List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
			foreach (string item in columnList.Split(','))
			{
				string[] parts = item.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				ViewColumn column = new ViewColumn();
				int dot = parts[0].IndexOf('.');
				column.relation = dot < 0 ? null : parts[0].Substring(0, dot);
				column.name = parts[0].Substring(dot + 1);
				column.alias = parts.Length > 1 ? parts[1] : column.name;
				DataTable source = column.relation == null ? child : child.DataSet.Relations[column.relation].ParentTable;
				column.type = source.Columns[column.name].DataType;
				descriptors.Add(new ColumnDescriptor(column.alias, columns.Count, column.type));
				columns.Add(column);
			}
			properties = new PropertyDescriptorCollection(descriptors.ToArray());
			foreach (DataRowView view in new DataView(child, filter, sort, DataViewRowState.CurrentRows))
				rows.Add(new JoinViewRow(this, view.Row));
		}

		private void OnListChanged(ListChangedType type, int index)
		{
			if (ListChanged != null)
				ListChanged(this, new ListChangedEventArgs(type, index));
		}

		public int Count { get { return rows.Count; } }

		public object this[int index] { get { return rows[index]; } set { throw new NotSupportedException(); } }

		/// <summary>Empties the view; the table keeps its rows.</summary>
		public void Clear()
		{
			rows.Clear();
			OnListChanged(ListChangedType.Reset, -1);
		}

		/// <summary>Takes the row out of the view and deletes its child row, unless that is already gone.</summary>
		public void RemoveAt(int index)
		{
			DataRow row = rows[index].Row;
			rows.RemoveAt(index);
			if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
				row.Delete();
			OnListChanged(ListChangedType.ItemDeleted, index);
		}

		public void Remove(object value)
		{
			int index = IndexOf(value);
			if (index >= 0)
				RemoveAt(index);
		}

		public int IndexOf(object value) { return rows.IndexOf(value as JoinViewRow); }
		public bool Contains(object value) { return IndexOf(value) >= 0; }
		public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
		public void CopyTo(Array array, int index) { ((ICollection)rows).CopyTo(array, index); }

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) { return properties; }
		public string GetListName(PropertyDescriptor[] listAccessors) { return ""; }

		public int Add(object value) { throw new NotSupportedException(); }
		public void Insert(int index, object value) { throw new NotSupportedException(); }
		public object AddNew() { throw new NotSupportedException(); }
		public bool IsReadOnly { get { return false; } }
		public bool IsFixedSize { get { return false; } }
		public bool IsSynchronized { get { return false; } }
		public object SyncRoot { get { return this; } }
		public bool AllowNew { get { return false; } }
		public bool AllowEdit { get { return false; } }
		public bool AllowRemove { get { return true; } }
		public bool SupportsChangeNotification { get { return true; } }
		public bool SupportsSearching { get { return false; } }
		public bool SupportsSorting { get { return false; } }
		public bool IsSorted { get { return false; } }
		public PropertyDescriptor SortProperty { get { return null; } }
		public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
		public void AddIndex(PropertyDescriptor property) { }
		public void RemoveIndex(PropertyDescriptor property) { }
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
		public void RemoveSort() { throw new NotSupportedException(); }
		public int Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
	}
}
