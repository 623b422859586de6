using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace SLAlbum
{
    public partial class Page : UserControl
    {
		public string AlbumTitle = "Sam's Constellation Album";
		/// <summary>
		/// The length sets how many canvases, images and storyboards are looked up; index i pairs
		/// with albumi and Imagei.
		/// </summary>
		public string[] ImageArray = new String[12]; 

        // A little flag to help the view change
        private bool zoomFlag = false;
        public Page()
        {
            // Must run before LoadImages, which looks up txtTitle and the album elements by name.
            InitializeComponent();
			LoadImages();
        }
 
 
		private void InitImagePath()
		{
			//Load images
			ImageArray[0] = "Image/1.jpg";
			ImageArray[1] = "Image/2.jpg";
			ImageArray[2] = "Image/3.jpg";
			ImageArray[3] = "Image/4.jpg";
			ImageArray[4] = "Image/5.jpg";
			ImageArray[5] = "Image/6.jpg";
			ImageArray[6] = "Image/7.jpg";
			ImageArray[7] = "Image/8.jpg";
			ImageArray[8] = "Image/9.jpg";
			ImageArray[9] = "Image/10.jpg";
			ImageArray[10] = "Image/11.jpg";
			ImageArray[11] = "Image/12.jpg";
			
		}
		
	    // Loads the album images and hooks up their mouse events
        private void LoadImages()
        {
			//Initialize path
			InitImagePath();
			
			txtTitle.Text = AlbumTitle;
			
            // This little loop just loads the background images into the album
			for (int i = 0; i <= ImageArray.Length - 1; i++) 
			{
				// Slots without a path get no handlers and keep the opacity and visibility set in
				// the XAML.
				if (!string.IsNullOrEmpty(ImageArray[i]))
				{
					string childName = "album" + (i).ToString();
					// FindName gives null for a missing name, and the handler wiring on the next
					// line then throws.
					Canvas pCanvas = (Canvas)FindName(childName);
					pCanvas.MouseEnter+=new MouseEventHandler(mouseEnter);
					pCanvas.MouseLeave+=new MouseEventHandler(mouseLeave);
					pCanvas.MouseLeftButtonDown+=new MouseButtonEventHandler(PicZoomIn);
					pCanvas.Opacity = 1;
					pCanvas.Visibility = Visibility.Visible;
					childName = "Image" + (i).ToString();
					((Image)FindName(childName)).Source = new BitmapImage(new Uri(ImageArray[i], UriKind.Relative));
				}
			}
        }
		
		// When the mouse moves over the little icons
         protected void mouseEnter(object sender, MouseEventArgs e)
        {
            // Reset the z-index of all the images behind them come forward
            for (int i = 0; i < ImageArray.Length; i++)
            {
                // Every slot from 0 to 11 is touched here, including slots with no image path, so
                // each albumN canvas must exist in the XAML.
                string childName = "album" + (i).ToString();
                ((Canvas)FindName(childName)).SetValue(Canvas.ZIndexProperty, 0);
            }
            // Set the z-index of this image to come forwards
            string suffix = ((Canvas)sender).Name.Substring(5); // Strip off the letters
			// Names are "album" plus the slot index, so dropping the first five characters leaves
			// the index, e.g. "album11" gives "11". The storyboards are looked up by that suffix.
			string Aniname = "mouseEnter" + suffix;
			((Storyboard)FindName(Aniname)).Begin();//Proform the animation
			
        }
 
        // When the Mouse Leaves an icon...
        protected void mouseLeave(object sender, EventArgs e)
        {
            string suffix = ((Canvas)sender).Name.Substring(5); // Strip off the letters
            // The flag is page-wide, not per icon: leaving any icon while a picture is zoomed
            // plays the zoom-out of the icon being left.
            if (this.zoomFlag == true) // if the image is big ...
            {
                // Begin the zoom out storyboard
                string Aniname = "PicZoomOut" + suffix;
			    ((Storyboard)FindName(Aniname)).Begin();
 				
 				//Proform the animation
                Aniname = "mouseLeave" + suffix;
			    ((Storyboard)FindName(Aniname)).Begin();
                // Reset the flag
                this.zoomFlag = false;
            }
            else
            {
                // Reset the normal scale of the little icons
                string Aniname = "mouseLeave" + suffix;
			    ((Storyboard)FindName(Aniname)).Begin();
            }
        }
 
        // When the mouse clicks,
        protected void  PicZoomIn(object sender, MouseEventArgs e)
        {
            string suffix = ((Canvas)sender).Name.Substring(5); // Strip off the letters
            // If the image is currently zoomed in
            if (this.zoomFlag == true)
            {   
                // Zoom out
                string Aniname = "PicZoomOut" + suffix;
			    ((Storyboard)FindName(Aniname)).Begin();
                // Reset the flag
                this.zoomFlag = false;
            }
     		else
            {
                // otherwise zoom in
                string Aniname = "PicZoomIn" + suffix;
			    ((Storyboard)FindName(Aniname)).Begin();
               ((Canvas)sender).SetValue(Canvas.ZIndexProperty, 1);
               // Set the flag
                this.zoomFlag = true;
            }
            
        }
    }
}
