/*
 * Event payload holding a single string ID, set by the constructor and still publicly writable.
 */
using System;
using x_commonOTOTOiOS;

namespace draleBex
{
    public class UpdateSearchEventArgs : EventArgs
    {
        #region ctor, members
        public string ID { get; set; }
        public UpdateSearchEventArgs(string id)
        {
            ID = id;
        } 
        #endregion      
    }
}
