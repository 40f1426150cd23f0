/*
 * Holds the data shapes for paged search requests, response envelopes with a single item or a list
 * of items, and display items for list controls.
 */
using System;
using System.Collections.Generic;

namespace Bravizo.Kernel
{
    /// <summary>
    /// By default CurrentPage is 1 and Limit is 0, and total pages are not requested.
    /// </summary>
    public class BasicCriterias
    {
        //For Criterias-----
        public string SearchingCriteria { get; set; }
        public int? UserId { get; set; }
        public int? ParentId { get; set; }
        public DateTime? DateStart { get; set; }
        public DateTime? DateEnd { get; set; }
        public string SortingColumn { get; set; }
        public string SortingDirection { get; set; }
        public int Limit { get; set; }
        public int CurrentPage { get; set; }
        public bool RequestTotalPages { get; set; }

        public BasicCriterias()
        {
            CurrentPage = 1;
            RequestTotalPages = false;
        }
    }

    public class BasicResponse
    {
        //For Response-----
        public string Title { get; set; }
        public DateTime DateResponse { get; set; }
        public bool Success
        {
            get => _success;
            // Setting true forces StatusCode to 200, while setting false leaves StatusCode as it
            // was (0 unless set).
            set
            {
                _success = value;
                if (value)
                    StatusCode = 200;
            }
        }
        public string ErrorMessage { get; set; }
        public int StatusCode { get; set; }

        private bool _success = false;

        public BasicResponse()
        {
            // Stamped with local time when the response object is created.
            DateResponse = DateTime.Now;
        }
    }

    /// <summary>
    /// Items starts empty rather than null; CountItems, TotalPages and CurrentPage are set by
    /// whoever fills the response and are not derived from Items.
    /// </summary>
    public class BasicResponseList<T> : BasicResponse
    {
        //For manage Lists-------
        public List<T> Items { get; set; }
        public int CountItems { get; set; }
        public int TotalPages { get; set; }
        public int CurrentPage { get; set; }
        public BasicResponseList()
        {
            Items = new List<T>();
        }
    }

    public class BasicResponse<T> : BasicResponse
    {
        public T Item { get; set; }

        public BasicResponse()
        {
        }
    }

    //Use for ListBox or combobox with Entity Types
    public class BasicListItem<T>
    {
        public string Value { get; set; }
        public T Data { get; set; }
        public string Key { get; set; }

        public BasicListItem()
        {
        }

        public BasicListItem(string value, T data, string key = "")
        {
            Value = value;
            Data = data;
            Key = key;
        }

        /// <summary>
        /// List controls display the Value text, while Data and Key travel with the item.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
