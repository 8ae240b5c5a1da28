/*
 * Shows a slide-out strip of Cancel and option buttons next to a panel. OpenRequest grows this
 * control's width from its current value to AnimMaxLength while it animates the controlled panel's
 * left margin to minus that amount, and it fades the content elements in. CloseContainer runs the
 * reverse animations. Three private flags track the opening, closing and fully opened states, and
 * the animation Completed handlers settle those flags and raise PanelOpened or PanelClosed. Button
 * handlers raise the option and cancel events only while fully opened, Cancel also closes the
 * strip, and moving the mouse out closes it from any state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Lógica de interacción para UC_ItemDeleteEffect.xaml
    /// </summary>
    public partial class UC_ItemDeleteEffect : UserControl
    {
        /// <summary>
        /// These two events are raised from the width animations' Completed handlers, so they
        /// signal the end of the animation, not the request.
        /// </summary>
        public static readonly RoutedEvent PanelClosedEvent = EventManager.RegisterRoutedEvent("PanelClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_ItemDeleteEffect));
        public static readonly RoutedEvent PanelOpenedEvent = EventManager.RegisterRoutedEvent("PanelOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_ItemDeleteEffect));
        
        /// <summary>
        /// Raised by the button handlers, and only while the strip is fully opened.
        /// </summary>
        public static readonly RoutedEvent PanelReturnsCancelEvent = EventManager.RegisterRoutedEvent("PanelReturnsCancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_ItemDeleteEffect));
        public static readonly RoutedEvent PanelReturnsOption1Event = EventManager.RegisterRoutedEvent("PanelReturnsOption1", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_ItemDeleteEffect));
        public static readonly RoutedEvent PanelReturnsOption2Event = EventManager.RegisterRoutedEvent("PanelReturnsOption2", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_ItemDeleteEffect));
        
        /// <summary>
        /// The panel whose margin and width are driven during opening and closing. While it is
        /// null, both OpenRequest and CloseContainer return without doing anything.
        /// </summary>
        public static readonly DependencyProperty ControledPanelProperty = DependencyProperty.Register("ControledPanel", typeof(Panel), typeof(UC_ItemDeleteEffect));

        public static readonly DependencyProperty ContentCancelProperty = DependencyProperty.Register("ContentCancel", typeof(FrameworkElement), typeof(UC_ItemDeleteEffect));
        public static readonly DependencyProperty ContentOption1Property = DependencyProperty.Register("ContentOption1", typeof(FrameworkElement), typeof(UC_ItemDeleteEffect));
        public static readonly DependencyProperty ContentOption2Property = DependencyProperty.Register("ContentOption2", typeof(FrameworkElement), typeof(UC_ItemDeleteEffect));

        /// <summary>
        /// These brushes are exposed as dependency properties for the control's XAML. The
        /// constructor gives them defaults, and values set later by markup or code replace those
        /// defaults.
        /// </summary>
        public static readonly DependencyProperty ColorCancelProperty = DependencyProperty.Register("ColorCancel", typeof(SolidColorBrush), typeof(UC_ItemDeleteEffect));
        public static readonly DependencyProperty ColorOption1Property = DependencyProperty.Register("ColorOption1", typeof(SolidColorBrush), typeof(UC_ItemDeleteEffect));
        public static readonly DependencyProperty ColorOption2Property = DependencyProperty.Register("ColorOption2", typeof(SolidColorBrush), typeof(UC_ItemDeleteEffect));

        public static readonly DependencyProperty ColorCancelFocusedProperty = DependencyProperty.Register("ColorCancelFocused", typeof(SolidColorBrush), typeof(UC_ItemDeleteEffect));
        public static readonly DependencyProperty ColorOption1FocusedProperty = DependencyProperty.Register("ColorOption1Focused", typeof(SolidColorBrush), typeof(UC_ItemDeleteEffect));
        public static readonly DependencyProperty ColorOption2FocusedProperty = DependencyProperty.Register("ColorOption2Focused", typeof(SolidColorBrush), typeof(UC_ItemDeleteEffect));

        /// <summary>
        /// _isOpening runs from OpenRequest until the open animation completes. _isClosing runs
        /// from CloseContainer until the close animation completes. _isFullyOpened is true only
        /// between an open completion and the next CloseContainer, and it gates the response
        /// events.
        /// </summary>
        private bool _isFullyOpened = false;
        private bool _isClosing = false;
        private bool _isOpening = false;

        #region Routed events
        public event RoutedEventHandler PanelClosed
        {
            add { AddHandler(PanelClosedEvent, value); }
            remove { RemoveHandler(PanelClosedEvent, value); }
        }

        public event RoutedEventHandler PanelOpened
        {
            add { AddHandler(PanelOpenedEvent, value); }
            remove { RemoveHandler(PanelOpenedEvent, value); }
        }

        public event RoutedEventHandler PanelReturnsCancel
        {
            add { AddHandler(PanelReturnsCancelEvent, value); }
            remove { RemoveHandler(PanelReturnsCancelEvent, value); }
        }


        public event RoutedEventHandler PanelReturnsOption1
        {
            add { AddHandler(PanelReturnsOption1Event, value); }
            remove { RemoveHandler(PanelReturnsOption1Event, value); }
        }


        public event RoutedEventHandler PanelReturnsOption2
        {
            add { AddHandler(PanelReturnsOption2Event, value); }
            remove { RemoveHandler(PanelReturnsOption2Event, value); }
        }
        #endregion Routed events
        #region Properties
        /// <summary>
        /// The panel to animate
        /// </summary>
        [System.ComponentModel.Category("Options")]
        public Panel ControledPanel
        {
            get { return (Panel)GetValue(ControledPanelProperty); }
            set { SetValue(ControledPanelProperty, value); }
        }

        /// <summary>
        /// Cancel content
        /// </summary>
        [System.ComponentModel.Category("Options")]
        public FrameworkElement ContentCancel
        {
            get { return (FrameworkElement)GetValue(ContentCancelProperty); }
            set { SetValue(ContentCancelProperty, value); }
        }

        /// <summary>
        /// Option 1 content
        /// </summary>
        [System.ComponentModel.Category("Options")]
        public FrameworkElement ContentOption1
        {
            get { return (FrameworkElement)GetValue(ContentOption1Property); }
            set { SetValue(ContentOption1Property, value); }
        }

        /// <summary>
        /// Option 2 content
        /// </summary>
        [System.ComponentModel.Category("Options")]
        public FrameworkElement ContentOption2
        {
            get { return (FrameworkElement)GetValue(ContentOption2Property); }
            set { SetValue(ContentOption2Property, value); }
        }

        [System.ComponentModel.Category("Options")]
        public SolidColorBrush ColorCancel
        {
            get { return (SolidColorBrush)GetValue(ColorCancelProperty); }
            set { SetValue(ColorCancelProperty, value); }
        }

        [System.ComponentModel.Category("Options")]
        public SolidColorBrush ColorOption1
        {
            get { return (SolidColorBrush)GetValue(ColorOption1Property); }
            set { SetValue(ColorOption1Property, value); }
        }

        [System.ComponentModel.Category("Options")]
        public SolidColorBrush ColorOption2
        {
            get { return (SolidColorBrush)GetValue(ColorOption2Property); }
            set { SetValue(ColorOption2Property, value); }
        }

        [System.ComponentModel.Category("Options")]
        public SolidColorBrush ColorCancelFocused
        {
            get { return (SolidColorBrush)GetValue(ColorCancelFocusedProperty); }
            set { SetValue(ColorCancelFocusedProperty, value); }
        }

        [System.ComponentModel.Category("Options")]
        public SolidColorBrush ColorOption1Focused
        {
            get { return (SolidColorBrush)GetValue(ColorOption1FocusedProperty); }
            set { SetValue(ColorOption1FocusedProperty, value); }
        }

        [System.ComponentModel.Category("Options")]
        public SolidColorBrush ColorOption2Focused
        {
            get { return (SolidColorBrush)GetValue(ColorOption2FocusedProperty); }
            set { SetValue(ColorOption2FocusedProperty, value); }
        }

        /// <summary>
        /// Define if Option2 is enable
        /// </summary>
        [System.ComponentModel.Category("Options")]
        public bool EnableOption2 { get; set; }

        /// <summary>
        /// Animation duration
        /// </summary>
        [System.ComponentModel.Category("Options")]
        public double AnimDuration { get; set; }
        
        /// <summary>
        /// Max Length (maybe width) animation
        /// </summary>
        [System.ComponentModel.Category("Options")]
        public double AnimMaxLength { get; set; }

        #endregion Properties

        public UC_ItemDeleteEffect()
        {
            // AnimDuration is in milliseconds, and content fades take 1.5 times as long: 300 gives
            // a 300 ms slide and a 450 ms fade. AnimMaxLength is both the opened width and the
            // negative left margin given to the panel.
            AnimDuration = 300;
            AnimMaxLength = 100;

            ColorCancel = Brushes.Red;
            ColorOption1 = Brushes.Green;
            ColorOption2 = Brushes.Gray;

            ColorCancelFocused = Brushes.Pink;
            ColorOption1Focused = Brushes.LightGreen;
            ColorOption2Focused = Brushes.LightGray;

            InitializeComponent();
        }

        /// <summary>
        /// Event UC Loaded
        /// </summary>
        private void evLoaded(object sender, RoutedEventArgs e)
        {
            // EnableOption2 is a plain property that is read only here, once the control has
            // loaded. Changing it later does not bring back or remove the second option.
            // Collapsing the column to zero width and hiding the button removes the option from
            // the layout.
            if (!EnableOption2)
            {
                cdOption2.Width = new GridLength(0);
                bOption2.Visibility = Visibility.Collapsed;
            }

            // The control starts closed at zero width. OpenRequest animates from ActualWidth, so
            // the first opening runs from 0 to AnimMaxLength.
            this.Width = 0;
        }

        /// <summary>
        /// Called when WE're ready to expand
        /// </summary>
        public void OpenRequest()
        {
            // A request made while opening or closing is ignored. A request made while already
            // fully opened still runs: it animates from the current width to the same maximum, and
            // on completion it raises PanelOpened again.
            if (ControledPanel == null || _isOpening || _isClosing)
            {
                return;
            }

            DoubleAnimation animUC_Width;
            ThicknessAnimation animContainerControlMargin;

            #region Initialize
            animUC_Width = new DoubleAnimation();
            animContainerControlMargin = new ThicknessAnimation();

            Duration animDuration = new Duration(TimeSpan.FromMilliseconds(AnimDuration));
            Duration animContentDuration = new Duration(TimeSpan.FromMilliseconds(AnimDuration * 1.5));
            #endregion Inicialize

            #region Setting Animations
            // Starting from ActualWidth rather than 0 lets the opening continue smoothly from
            // wherever a previous animation left the width.
            animUC_Width.From = this.ActualWidth;
            animUC_Width.To = AnimMaxLength;

            animUC_Width.Duration = animDuration;
            // With an AccelerationRatio of 0.8, the slide speeds up over the first 80% of the
            // duration and then moves at a constant rate.
            animUC_Width.AccelerationRatio = 0.8;
            // A new animation object is built on each call, so this handler is attached once per
            // opening.
            animUC_Width.Completed += new EventHandler(evOpenAnimationCompleted);

            // The panel slides left by exactly the amount the strip grows. With the default of
            // 100, the width goes from 0 to 100 while the left margin goes to -100. The other
            // three margin sides end at 0.
            animContainerControlMargin.From = ControledPanel.Margin;
            animContainerControlMargin.To = new Thickness(-AnimMaxLength, 0, 0, 0);
            animContainerControlMargin.Duration = animDuration;
            animContainerControlMargin.AccelerationRatio = 0.8;

            // Each content element that is not null fades to full opacity from its current
            // opacity, decelerating, over the longer content duration.
            if (ContentCancel != null)
            {
                DoubleAnimation animContentOpacity = new DoubleAnimation()
                {
                    From = ContentCancel.Opacity,
                    To = 1,
                    Duration = animContentDuration,
                    DecelerationRatio = 0.8
                };

                ContentCancel.BeginAnimation(OpacityProperty, animContentOpacity);
            }

            if (ContentOption1 != null)
            {
                DoubleAnimation animContentOpacity = new DoubleAnimation()
                {
                    From = ContentOption1.Opacity,
                    To = 1,
                    Duration = animContentDuration,
                    DecelerationRatio = 0.8
                };

                ContentOption1.BeginAnimation(OpacityProperty, animContentOpacity);
            }

            if (ContentOption2 != null)
            {
                DoubleAnimation animContentOpacity = new DoubleAnimation()
                {
                    From = ContentOption2.Opacity,
                    To = 1,
                    Duration = animContentDuration,
                    DecelerationRatio = 0.8
                };

                ContentOption2.BeginAnimation(OpacityProperty, animContentOpacity);
            }

            // The panel is pinned to the left at its current rendered width, so the negative left
            // margin moves it instead of resizing it. evCloseAnimationCompleted restores Stretch
            // and automatic width.
            ControledPanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            ControledPanel.Width = ControledPanel.ActualWidth;
            #endregion Setting Animations

            #region Start Animations
            // The animated Width overrides the local value of 0 set at load. By default it holds
            // the end value after completion, so the strip stays at AnimMaxLength.
            this.BeginAnimation(WidthProperty, animUC_Width);
            ControledPanel.BeginAnimation(MarginProperty, animContainerControlMargin);
            #endregion Start Animations

            // The flags are set after the animations start. Completion handlers only act when the
            // matching flag is still set.
            _isClosing = false;
            _isOpening = true;

        }

        /// <summary>
        /// Called when WE're ready to clse
        /// </summary>
        public void CloseContainer()
        {
            // Only a repeated close during closing is ignored. A close during opening interrupts
            // it and reverses from the current width and margin. This is what happens when the
            // mouse leaves before the strip is fully open.
            if (ControledPanel == null || _isClosing)
            {
                return;
            }

            DoubleAnimation animUC_Width;
            ThicknessAnimation animContainerControlMargin;

            #region Initialize
            animUC_Width = new DoubleAnimation();
            animContainerControlMargin = new ThicknessAnimation();

            Duration animDuration = new Duration(TimeSpan.FromMilliseconds(AnimDuration));
            Duration animContentDuration = new Duration(TimeSpan.FromMilliseconds(AnimDuration * 1.5));
            #endregion Inicialize

            #region Setting Animations
            // The width returns to 0, and the margin goes to Thickness(0) on all four sides rather
            // than to the panel's margin from before opening.
            animUC_Width.From = this.ActualWidth;
            animUC_Width.To = 0;

            animUC_Width.Duration = animDuration;
            animUC_Width.AccelerationRatio = 0.8;
            animUC_Width.Completed += new EventHandler(evCloseAnimationCompleted);

            animContainerControlMargin.From = ControledPanel.Margin;
            animContainerControlMargin.To = new Thickness(0);
            animContainerControlMargin.Duration = animDuration;
            animContainerControlMargin.AccelerationRatio = 0.8;

            // When closing, the content fades to 0 with acceleration, so it disappears mostly
            // toward the end of the fade.
            if (ContentCancel != null)
            {
                DoubleAnimation animContentOpacity = new DoubleAnimation()
                {
                    From = ContentCancel.Opacity,
                    To = 0,
                    Duration = animContentDuration,
                    AccelerationRatio = 0.8
                };

                ContentCancel.BeginAnimation(OpacityProperty, animContentOpacity);
            }

            if (ContentOption1 != null)
            {
                DoubleAnimation animContentOpacity = new DoubleAnimation()
                {
                    From = ContentOption1.Opacity,
                    To = 0,
                    Duration = animContentDuration,
                    AccelerationRatio = 0.8
                };

                ContentOption1.BeginAnimation(OpacityProperty, animContentOpacity);
            }

            if (ContentOption2 != null)
            {
                DoubleAnimation animContentOpacity = new DoubleAnimation()
                {
                    From = ContentOption2.Opacity,
                    To = 0,
                    Duration = animContentDuration,
                    AccelerationRatio = 0.8
                };

                ContentOption2.BeginAnimation(OpacityProperty, animContentOpacity);
            }
            #endregion Setting Animations

            #region Start Animations
            this.BeginAnimation(WidthProperty, animUC_Width);
            ControledPanel.BeginAnimation(MarginProperty, animContainerControlMargin);
            #endregion Start Animations

            // Clearing _isFullyOpened at once stops the buttons from responding as soon as closing
            // begins. Clearing _isOpening makes an interrupted open's Completed handler do nothing
            // if it still fires.
            _isClosing = true;
            _isOpening = false;
            _isFullyOpened = false;
        }

        #region Animations Events
        /// <summary>
        /// Event Open animation completed
        /// </summary>
        private void evOpenAnimationCompleted(object sender, EventArgs e)
        {
            // The guard skips completion when a close has started since this opening began.
            if (_isOpening)
            {
                RoutedEventArgs routedEventArg = new RoutedEventArgs(PanelOpenedEvent);
                
                // Moves keyboard focus to the Cancel button when the strip finishes opening.
                Keyboard.Focus(bCancel);

                // The state is updated before the event is raised, so a handler that calls
                // CloseContainer finds consistent flags and the close proceeds.
                _isFullyOpened = true;
                _isOpening = false;

                this.RaiseEvent(routedEventArg);
            }
        }

        /// <summary>
        /// Event CLose animation completed
        /// </summary>
        private void evCloseAnimationCompleted(object sender, EventArgs e)
        {
            // If an open started after this close, _isClosing is already false and the panel's
            // layout is left alone.
            if (_isClosing)
            {
                RoutedEventArgs routedEvenArg = new RoutedEventArgs(PanelClosedEvent);
                
                // Undoes the pinning from OpenRequest: Stretch and a NaN width give the panel back
                // its automatic width.
                ControledPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
                ControledPanel.Width = double.NaN;

                _isClosing = false;

                this.RaiseEvent(routedEvenArg);
            }
        }
        #endregion Animations Events

        #region Packet response events
        /// <summary>
        /// Event to trigger Option 1 packet response
        /// </summary>
        private void evResponseOption1(object sender, RoutedEventArgs e)
        {
            // The option events do not close the strip. Closing is left to a handler calling
            // CloseContainer or to the mouse leaving.
            if (_isFullyOpened)
            {
                RoutedEventArgs routedEvenArg = new RoutedEventArgs(PanelReturnsOption1Event);
                this.RaiseEvent(routedEvenArg);
            }
        }

        /// <summary>
        /// Event to trigger Option 2 packet response
        /// </summary>
        private void evResponseOption2(object sender, RoutedEventArgs e)
        {
            if (_isFullyOpened)
            {
                RoutedEventArgs routedEvenArg = new RoutedEventArgs(PanelReturnsOption2Event);
                this.RaiseEvent(routedEvenArg);
            }
        }

        /// <summary>
        /// Event to trigger Cancel packet response
        /// </summary>
        private void evResponseCancel(object sender, RoutedEventArgs e)
        {
            // Cancel raises its event first and then starts the closing animation. PanelClosed
            // follows when that animation completes.
            if (_isFullyOpened)
            {
                RoutedEventArgs routedEvenArg = new RoutedEventArgs(PanelReturnsCancelEvent);

                this.RaiseEvent(routedEvenArg);
                CloseContainer();
            }
        }
        #endregion Packet response events

        /// <summary>
        /// Triggers Close Animation
        /// </summary>
        private void evMouseLeave(object sender, MouseEventArgs e)
        {
            // Closes the strip whenever the mouse leaves, even mid-opening. It is skipped only
            // while already closing or when there is no panel.
            CloseContainer();
        }

        /// <summary>
        /// Triggers focus change on mouse enter
        /// </summary>
        private void evButtonFocusedOrMouseIn(object sender, RoutedEventArgs e)
        {
            // When the button is hovered or focused, it is given keyboard focus, so hovering over
            // a button makes it the focused one.
            Button btn = sender as Button;

            if (btn.IsFocused || btn.IsMouseOver)
            {
                btn.Focus();
            }
        }
    }
}
