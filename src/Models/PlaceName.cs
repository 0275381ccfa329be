/*
 * Node in a place hierarchy whose ParentPlaceNameId refers to another PlaceName by id rather than
 * by reference, so moving up the tree needs a lookup by that id; the empty constructor leaves both
 * strings null.
 */
using System;

namespace DrariLix.Models
{
    public class PlaceName
    {
        public Int64 PlaceNameId{ get; set; }
        public Int64 ParentPlaceNameId { get; set; }
        public int Code { get; set; }
        public String OfficialName { get; set; }
        public String Type { get; set; }

        public PlaceName()
        {
        }    
        
        public PlaceName(Int64 PlaceNameId, Int64 ParentPlaceNameId, int Code, String OfficialName, 
                            String Type) : this()
        {
            this.PlaceNameId = PlaceNameId;
            this.ParentPlaceNameId = ParentPlaceNameId;
            this.Code = Code;
            this.OfficialName = OfficialName;
            this.Type = Type;
        }    
    }
}
