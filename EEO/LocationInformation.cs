/*
 * Describes one location's address and contact details and reports how complete they are. Complete
 * requires EstablishmentName, Address1, City, State, Zip, Phone and County to be non-empty. It
 * also requires UnitNumber to be non-empty unless FirstTime is true. Address2 is never checked.
 * CompleteButUnitNumber singles out the one near miss: everything else is filled, FirstTime is
 * false and UnitNumber is empty.
 */
using System;
using Syvetix.GSUtils;

namespace Syvetix.EEO
{
    public class LocationInformation : IComparable<LocationInformation>
    {
        private string locationID;
        public LocationInformation(string locationID)
        {
            this.LocationID = locationID;
        }

        public string LocationID
        {
            get
            {
                return locationID;
            }
            set
            {
                locationID = value;
            }
        }

        public string EstablishmentName;
        public string Address1;
        public string Address2;
        public string City;
        public string State;
        public string Zip;
        public bool FirstTime;
        public string UnitNumber;
        public string Phone;
        public string County;
        public int StatusCode;

        public bool Complete
        {
            get
            {
                // The && chain stops at the first null, so no Length call is made on a null
                // string.
                return ((EstablishmentName != null && EstablishmentName.Length > 0) &&
                    (Address1 != null && Address1.Length > 0) &&
                    (City != null && City.Length > 0) &&
                    (State != null && State.Length > 0) &&
                    (Zip != null && Zip.Length > 0) &&
                    (FirstTime || (UnitNumber != null && UnitNumber.Length > 0)) &&
                    (Phone != null && Phone.Length > 0) &&
                    (County != null) && (County.Length > 0));
            }
        }

        public bool CompleteButUnitNumber
        {
            get
            {
                // A location with all fields filled, FirstTime false and UnitNumber "" is not
                // Complete but is CompleteButUnitNumber. With FirstTime true it is Complete and
                // not this.
                return ((EstablishmentName != null && EstablishmentName.Length > 0) &&
                    (Address1 != null && Address1.Length > 0) &&
                    (City != null && City.Length > 0) &&
                    (State != null && State.Length > 0) &&
                    (Zip != null && Zip.Length > 0) &&
                    (FirstTime == false) &&
                    (UnitNumber == null || UnitNumber.Length == 0) &&
                    (Phone != null && Phone.Length > 0) &&
                    (County != null) && (County.Length > 0));
            }
        }

        public int CompareTo(LocationInformation other)
        {
            // Orders by StatusCode ascending, so 1 sorts before 3. Equal codes return 0. A null
            // other throws here.
            return StatusCode.CompareTo(other.StatusCode);
        }
    }
}
