/*
 * Animates a double dependency property of a UI element from its current value to a target over a
 * given number of seconds, then commits the final value and removes the animation. The shorter
 * overload passes no completion handler.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace ZoomPanCon
{
   public static class AnimationHelper
   {
      public static void StartAnimation(UIElement animatableElement,
         DependencyProperty dependencyProperty, double toValue,
         double animationDurationSeconds)
      {
         StartAnimation(animatableElement, dependencyProperty, toValue,
            animationDurationSeconds, null);
      }

      public static void StartAnimation(UIElement animatableElement,
         DependencyProperty dependencyProperty, double toValue,
         double animationDurationSeconds, EventHandler completedEvent)
      {
         // The cast requires the property to hold a double.
         double from = (double)animatableElement.GetValue(dependencyProperty);
         DoubleAnimation da = new DoubleAnimation();
         da.From = from;
         da.To = toValue;
         da.Duration = TimeSpan.FromSeconds(animationDurationSeconds);
         da.Completed += (sender, e) =>
         {
            // Copying the animated end value into the base value before removing the animation
            // keeps the property at the target instead of snapping back, for example at 2.0 after
            // animating from 1.0.
            animatableElement.SetValue(dependencyProperty,
               animatableElement.GetValue(dependencyProperty));
            CancelAnimation(animatableElement, dependencyProperty);
            // after we set the value, fire the supplied completed event (if any)
            completedEvent?.Invoke(sender, e);
         };
         // Freeze comes after the handler is attached, since a frozen timeline can no longer be
         // changed.
         da.Freeze();

         animatableElement.BeginAnimation(dependencyProperty, da);
      }

      public static void CancelAnimation(UIElement animatableElement,
         DependencyProperty dependencyProperty)
      {
         animatableElement.BeginAnimation(dependencyProperty, null);
      }
   }
}
