using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TrackDemo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        int _x;
        int _y;
        Point _center;

        public event PropertyChangedEventHandler PropertyChanged;

        public GeometryGroup TrackGeometry { get; set; }

        public string CurrentTrack { get; set; }

        public int X
        {
            get { return _x; }
            set
            {
                if (_x != value)
                {
                    _x = value;
                    OnPropertyChanged("X");
                }
            }
        }
        public int Y
        {
            get { return _y; }
            set
            {
                if (_y != value)
                {
                    _y = value;
                    OnPropertyChanged("Y");
                }
            }
        }

        public MainWindow()
        {
            InitializeComponent();

            // Uses the canvas's declared Width and Height, not its rendered size; for a 400 by 300
            // canvas the center is (200,150).
            _center = new Point(TrackCanvas.Width / 2, TrackCanvas.Height / 2);

            // Capturing the mouse routes mouse input to the canvas, so MouseMove keeps reporting
            // positions while capture holds.
            TrackCanvas.CaptureMouse();
            TrackCanvas.MouseMove += TrackCanvas_MouseMove;
        }

        void TrackCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = e.GetPosition(TrackCanvas);
            // Shifting by the center makes X and Y relative to the middle of the canvas: (250,100)
            // becomes X=50, Y=-50.
            p.Offset(-_center.X, -_center.Y);
            // The int cast truncates toward zero, so -0.7 gives 0, and X only notifies when this
            // whole-number value changes.
            X = (int)p.X;
            Y = (int)p.Y;
        }
        private void This_Loaded(object sender, RoutedEventArgs e)
        {
            TrackCanvas.Focus();
            ChangeTrack("BL1");
        }

        private void ChangeTrack(string shortTrackName)
        {
            // FindResource throws when no resource has this key, and the cast requires the
            // resource to be a GeometryGroup.
            TrackGeometry = (GeometryGroup)FindResource(shortTrackName);
            // These properties have plain setters, so the change is raised here for bindings.
            OnPropertyChanged("TrackGeometry");
            CurrentTrack = shortTrackName;
            OnPropertyChanged("CurrentTrack");
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The clicked menu item's header text is the resource key, so headers must be strings.
            ChangeTrack((String)((MenuItem)e.Source).Header);
        }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
