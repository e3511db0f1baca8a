/*
 * TextBox subclass that adds five dependency properties: an item number, an item name, a motion
 * name, a motion type and a position. Each is registered with AffectsRender, so setting any of
 * them, directly or through a binding, invalidates the box's rendering. The CLR properties below
 * only wrap GetValue and SetValue.
 */
using SCommTest.UI.Globalization;
using SCommTest.UI.LinkTabs.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SCommTest.UI
{
    public class TextBoxEx : TextBox
    {
        /// <summary>
        /// Defaults are ItemNum 0, the string properties null, MotionType Out, and Position Full,
        /// because default(TypePosition) is the member with value 0.
        /// </summary>
        public static readonly DependencyProperty ItemNumProperty =
            DependencyProperty.Register("ItemNum", typeof(int), typeof(TextBoxEx), new FrameworkPropertyMetadata(default(int), FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ItemNameProperty =
            DependencyProperty.Register("ItemName", typeof(string), typeof(TextBoxEx), new FrameworkPropertyMetadata(default(string), FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty MotionNameProperty =
            DependencyProperty.Register("MotionName", typeof(string), typeof(TextBoxEx), new FrameworkPropertyMetadata(default(string), FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// MotionType is the only property whose default is not its type's zero value: it is Out,
        /// which is 1.
        /// </summary>
        public static readonly DependencyProperty MotionTypeProperty =
            DependencyProperty.Register("MotionType", typeof(TypeMotion), typeof(TextBoxEx), new FrameworkPropertyMetadata(TypeMotion.Out, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register("Position", typeof(TypePosition), typeof(TextBoxEx), new FrameworkPropertyMetadata(default(TypePosition), FrameworkPropertyMetadataOptions.AffectsRender));


        /// <summary>
        /// XAML and bindings call SetValue directly and bypass these wrappers, so logic added to a
        /// setter here would not run for them.
        /// </summary>
        public int ItemNum
        {
            get
            {
                return (int)GetValue(ItemNumProperty);
            }
            set
            {
                SetValue(ItemNumProperty, value);
            }
        }
        public string ItemName
        {
            get
            {
                return (string)GetValue(ItemNameProperty);
            }
            set
            {
                SetValue(ItemNameProperty, value);
            }
        }
        public string MotionName
        {
            get
            {
                return (string)GetValue(MotionNameProperty);
            }
            set
            {
                SetValue(MotionNameProperty, value);
            }
        }
        public TypeMotion MotionType
        {
            get
            {
                return (TypeMotion)GetValue(MotionTypeProperty);
            }
            set
            {
                SetValue(MotionTypeProperty, value);
            }
        }
        public TypePosition Position
        {
            get
            {
                return (TypePosition)GetValue(PositionProperty);
            }
            set
            {
                SetValue(PositionProperty, value);
            }
        }


        /// <summary>
        /// Members carry explicit numbers, so reordering them keeps each name's numeric value
        /// fixed.
        /// </summary>
        public enum TypeMotion
        {
            In = 0,
            Out = 1,
            Custom = 2,
        }
        public enum TypePosition
        {
            Full = 0,
            Top = 1,
            Center = 2,
            Bottom = 3
        }
    }
}
