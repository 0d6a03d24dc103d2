/*
 * Lets the user pick a building and then one of its floors from two pickers, for a fixed
 * proprietor id. The building list is fetched and deserialized synchronously when the page is
 * built. Each building's floor list is fetched on a background task the first time it is picked,
 * and its raw JSON is kept in build_floor at the same index so later picks reuse it. Picking a
 * floor stores its number in autofloor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Eltarel.Model;
using Newtonsoft.Json;

namespace Eltarel
{
    public partial class PickPage : ContentPage
    {
        List<ProprietorBuilding> buildings;
        List<FloorNumber> floors;
        /// <summary>
        /// One cached floor-list JSON string per building, indexed like buildings and the picker;
        /// null until fetched.
        /// </summary>
        string[] build_floor;
        int autofloor = 0;
        /// <summary>
        /// Server address from the ELTAREL_SERVER_URL environment variable, with a built-in default
        /// when it is unset.
        /// </summary>
        string loginurl = Environment.GetEnvironmentVariable("ELTAREL_SERVER_URL") ?? "http://192.168.102.220:82";
        string id = "88f6e875-bc36-4a88-b37b-b6cf6eb0c3aa";

        public PickPage()
        {
            InitializeComponent();
            LoadBuildings();
        }
        void LoadBuildings()
        {

            try
            {
                if (loginurl.LastIndexOf("/", StringComparison.CurrentCulture) != loginurl.Length - 1)
                {
                    loginurl += "/qrcode.asmx";
                }
                else
                {
                    loginurl += "qrcode.asmx";
                }
                App.QrcodeService.url = loginurl;
                string ss = App.QrcodeService.Getproprietorsbuilding(id);
                // A failure in the service call or the JSON lands in the catch, which shows an
                // error in the building label instead of filling the picker.
                buildings = JsonConvert.DeserializeObject<List<ProprietorBuilding>>(ss);
                List<string> buildnames = new List<string>();
                build_floor = new string[buildings.Count];
                foreach (ProprietorBuilding pb in buildings)
                {
                    buildnames.Add(pb.name);
                }

                buildPicker.ItemsSource = buildnames;
            }
            catch (Exception)
            {
                buildingNameLabel.Text = "抱歉,大厦列表获取失败";
            }
        }
        void OnBuildPickerChanged(object sender, EventArgs e)
        {
            int selectedIndex = buildPicker.SelectedIndex;
            string buildId = buildings[selectedIndex].Id;
            // Clears the floors first so the previous building's floors are not shown while the
            // new list loads.
            floorPicker.ItemsSource = null;
            if (selectedIndex != -1)
            {

                //获取楼栋所有楼层
                getfloorforbuild(id, buildId, selectedIndex);

                buildingNameLabel.Text = (string)buildPicker.ItemsSource[selectedIndex];

            }
        }
        async void getfloorforbuild(string proprieId, string buildId, int index)
        {
            string floor;
            List<string> nlist = new List<string>();
            floor = build_floor[index];
            if (String.IsNullOrEmpty(floor))
            {
                await Task.Run(() =>
                {
                    floor = App.QrcodeService.Getproprietorsfloornumberforbuild(id, buildId);
                    build_floor[index] = floor;
                });
            }
            // A fetch that ends after another building was chosen is not shown; no answer lists
            // no floors.
            if (buildPicker.SelectedIndex != index) return;

            floors = JsonConvert.DeserializeObject<List<FloorNumber>>(floor) ?? new List<FloorNumber>();
            foreach (FloorNumber fn in floors)
            {
                nlist.Add(fn.floorNumber.ToString());
            }
            floorPicker.ItemsSource = nlist;
            // Selecting the first floor raises OnFloorPickerChanged, so autofloor is set without
            // the user touching the floor picker.
            floorPicker.SelectedIndex = 0;
        }
        void OnFloorPickerChanged(object sender, EventArgs e)
        {
            int selectedIndex = floorPicker.SelectedIndex;

            if (selectedIndex != -1)
            {
                // Parses back the text produced by floorNumber.ToString() in getfloorforbuild.
                autofloor = Int32.Parse((string)floorPicker.ItemsSource[selectedIndex]);
                choosefloor.Text = "选择的楼层为: " + autofloor;
            }
        }
    }
}
