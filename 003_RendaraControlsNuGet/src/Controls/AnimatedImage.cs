using Xamarin.Forms;

namespace Rendara.ControlsNuGet.Controls
{
    /// <summary>
    /// Image of an animation (an animated GIF) that plays between StartAnimation and
    /// StopAnimation; Loop says whether it starts over at the end.
    /// </summary>
    public class AnimatedImage : Image
    {
        public static readonly BindableProperty LoopProperty = BindableProperty.Create("Loop", typeof(bool), typeof(AnimatedImage), false);

        public bool Loop
        {
            get { return (bool)GetValue(LoopProperty); }
            set { SetValue(LoopProperty, value); }
        }

        public void StartAnimation()
        {
            IsAnimationPlaying = true;
        }

        public void StopAnimation()
        {
            IsAnimationPlaying = false;
        }
    }
}
