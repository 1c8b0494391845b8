/*
 * Packs the popup's five texts into JSON and restores them key by key, under keys spelled the same
 * as their properties. Deserialize never sets the two Action fields, so after a round trip both
 * callbacks are null and each button only closes the popup.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Request to show the generic modal popup. A button with a null callback just closes it. The
    /// callbacks are not written to JSON, so they survive only in-process publishing.
    /// </summary>
    public struct ShowModalPopupCommand : IJSonSerializable
    {
        private string _Header;

        private string _Description;

        private string _Footer1;

        private System.Action _Button1Callback;

        private string _Button1Description;

        private System.Action _Button2Callback;

        private string _Button2Description;

        public string Header
        {
            get { return _Header;  }
            set { _Header = value;  }
        }

        public string Description
        {
            get { return _Description;  }
            set { _Description = value;  }
        }

        public string Footer1
        {
            get { return _Footer1;  }
            set { _Footer1 = value;  }
        }

        /// <summary>
        /// The delegate is held only in memory; copying this struct copies the reference, so every
        /// copy invokes the same delegate.
        /// </summary>
        public System.Action Button1Callback
        {
            get { return _Button1Callback;  }
            set { _Button1Callback = value;  }
        }

        public string Button1Description
        {
            get { return _Button1Description;  }
            set { _Button1Description = value;  }
        }

        public System.Action Button2Callback
        {
            get { return _Button2Callback;  }
            set { _Button2Callback = value;  }
        }

        public string Button2Description
        {
            get { return _Button2Description;  }
            set { _Button2Description = value;  }
        }


        /// <summary>
        /// Only the five string fields are written, in declaration order; the callbacks have no
        /// key.
        /// </summary>
        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("Header", new JSONData(Header));

            jsonClass.Add("Description", new JSONData(Description));

            jsonClass.Add("Footer1", new JSONData(Footer1));

            jsonClass.Add("Button1Description", new JSONData(Button1Description));

            jsonClass.Add("Button2Description", new JSONData(Button2Description));

            return jsonClass.ToString();
        }

        /// <summary>
        /// Each key is checked separately. JSON holding only Header and Description leaves Footer1
        /// and both button texts at their current values, which are null on a new struct.
        /// </summary>
        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            if (jsonNode["Header"] != null)
            {
                Header = jsonNode["Header"].AsString;
            }

            if (jsonNode["Description"] != null)
            {
                Description = jsonNode["Description"].AsString;
            }

            if (jsonNode["Footer1"] != null)
            {
                Footer1 = jsonNode["Footer1"].AsString;
            }

            if (jsonNode["Button1Description"] != null)
            {
                Button1Description = jsonNode["Button1Description"].AsString;
            }

            if (jsonNode["Button2Description"] != null)
            {
                Button2Description = jsonNode["Button2Description"].AsString;
            }

        }
    }
}
