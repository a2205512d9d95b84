using System;
using Android.Support.Transitions;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syravo.Backdrop;
using Syravo.Core;
using Syravo.Editor.Fragments.Editor;
using Fragment = Android.Support.V4.App.Fragment;

namespace Syravo.Editor
{
    /// <summary>
    /// Drives the editor tools panel. It swaps tool fragments in editor_tools_frame and keeps the
    /// header title, Back button and Space in step with the tool held in Current. manager, Title,
    /// Back, Space and NextButton must be assigned before any member is called.
    /// </summary>
    public class EditorToolsNavigation
    {
        #region Public Properties

        public ImageButton Back { get; set; }
        /// <summary>
        /// Starts at None. Navigate ignores a request for the tool already in Current, and Category
        /// can only be shown while Current is still None.
        /// </summary>
        public EditorTool Current = EditorTool.None;
        public ImageButton Color { get; set; }
        public bool IsColorEditEnabled { get; set; }

        public bool IsEditorContentHidden { get; set; }

        public bool IsInitiaLized { get; set; }

        public FragmentManager manager { get; set; }
        public ImageButton NextButton { get; set; }

        public Space Space { get; set; }

        public TextView Title { get; set; }

        #endregion

        #region Public Members

        /// <summary>
        /// Shows title, or the enum name when title is null, and records tool as Current. Category
        /// hides Back and shows Space in its place; every other tool shows Back. Title's parent
        /// must be a LinearLayout or the cast throws.
        /// </summary>
        public void ChangeTitle(EditorTool tool, string title = null)
        {
            // Started before any property changes so that the text and visibility changes below
            // animate together.
            TransitionManager.BeginDelayedTransition((LinearLayout)Title.Parent);
            Title.Text = title ?? tool.ToString();
            Current = tool;
            if (tool == EditorTool.Category)
            {
                // Back and Space are only swapped when Back is visible; otherwise both keep
                // whatever state they already have.
                if (Back.Visibility == ViewStates.Visible)
                {
                    Back.Visibility = ViewStates.Gone;
                    Space.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                Back.Visibility = ViewStates.Visible;
                Space.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Same as the overload above, but takes the tool's name. Enum.Parse is case-sensitive and
        /// throws ArgumentException for a name that isn't an EditorTool member, so every
        /// WallpaperType name passed in needs a matching EditorTool member.
        /// </summary>
        public void ChangeTitle(string toolstring)
        {
            var tool = (EditorTool)Enum.Parse(typeof(EditorTool), toolstring);

            TransitionManager.BeginDelayedTransition((LinearLayout)Title.Parent);
            Title.Text = tool.ToString();
            Current = tool;
            if (tool == EditorTool.Category)
            {
                if (Back.Visibility == ViewStates.Visible)
                {
                    Back.Visibility = ViewStates.Gone;
                    Space.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                Back.Visibility = ViewStates.Visible;
                Space.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Expands the color editor and turns Next into the refresh icon. Requires colorFrag, which
        /// is only set when Navigate creates a ColorFragment, and its view to exist.
        /// </summary>
        public void EnterColorEditMode()
        {
            ((ColorEditorLayout)colorFrag.View).State = ColorEditorState.Expanded;
            NextIconToRefresh(false);

        }

        /// <summary>
        /// Reverse of EnterColorEditMode: collapses the editor and restores the Next icon.
        /// </summary>
        public void ExitColorEditMode()
        {
            try
            {
                ((ColorEditorLayout)colorFrag.View).State = ColorEditorState.Collapsed;
                NextIconToRefresh(true);
            }
            catch (Exception e)
            {
                throw e;
            }



        }

        public void Navigate(EditorTool tool, Action completeAction = null)
        {
            // Stored before the early returns, so even a skipped navigation replaces the pending
            // action.
            _completeAction = completeAction;



            Fragment frag = null;
            var args = new Android.OS.Bundle();
            // A tool is never stacked on top of itself.
            if (Current == tool)
            {
                System.Console.WriteLine(" INFO --> " +
                                         "Content navigation to " +
                                         tool +
                                         " stopped as this tool is already in view. !");
                return;
            }
            switch (tool)
            {

                case EditorTool.Category:
                    {
                        // Category is only ever the first content. It is added without a
                        // back-stack entry and does not change Current.
                        if (Current != EditorTool.None)
                        {
                            return;
                        }
                        var editorCategoryFragment = new CategoryFragment();
                        var slide = new Slide() { SlideEdge = (int)GravityFlags.Bottom };
                        editorCategoryFragment.EnterTransition = slide;
                        ChangeFrameContentFirst(editorCategoryFragment);
                        return;
                    }
                case EditorTool.Color:
                    var colorFrag = new ColorFragment();
                    frag = colorFrag;
                    // Kept so that Enter/ExitColorEditMode can reach this fragment's view.
                    this.colorFrag = colorFrag;

                    break;
                case EditorTool.ColorConfig:
                    frag = new ColorConfigFragment();
                    break;
                // Each category tool reuses CategoryToolsFragment, and the WallpaperType stored in
                // args selects the category.
                case EditorTool.Exotic:
                    {
                        frag = new CategoryToolsFragment();
                        args.PutInt(CategoryToolsFragment.EditorCategory, (int)WallpaperType.Exotic);

                        break;
                    }
                case EditorTool.Material:
                    {
                        frag = new CategoryToolsFragment();
                        args.PutInt(CategoryToolsFragment.EditorCategory, (int)WallpaperType.Material);

                        break;
                    }
                case EditorTool.Habijabi:
                    {
                        frag = new CategoryToolsFragment();
                        args.PutInt(CategoryToolsFragment.EditorCategory, (int)WallpaperType.Habijabi);

                        break;
                    }
                case EditorTool.Clean:
                    {
                        frag = new CategoryToolsFragment();
                        args.PutInt(CategoryToolsFragment.EditorCategory, (int)WallpaperType.Clean);

                        break;
                    }
                case EditorTool.Nature:
                    {
                        frag = new CategoryToolsFragment();
                        args.PutInt(CategoryToolsFragment.EditorCategory, (int)WallpaperType.Nature);

                        break;
                    }
                case EditorTool.Cities:
                    {
                        frag = new CategoryToolsFragment();
                        args.PutInt(CategoryToolsFragment.EditorCategory, (int)WallpaperType.Cities);

                        break;
                    }
                case EditorTool.Lowpoly:
                    {
                        args.PutInt(CategoryToolsFragment.EditorCategory, (int)WallpaperType.Lowpoly);

                        frag = new CategoryToolsFragment();

                        break;
                    }
                // None creates no fragment, so nothing is committed.
                case EditorTool.None:
                    break;
            }
            if (frag != null)
            {
                // Set before the commit because CategoryToolsFragment reads these arguments in
                // OnCreateView.
                frag.Arguments = args;
                ChangeFrameContent(frag, tool.ToString());
            }
        }
        #endregion
        /// <summary>
        /// Runs the action passed to the last Navigate call once, then clears it, so a second call
        /// does nothing.
        /// </summary>
        public void NavigationComplete()
        {
            _completeAction?.Invoke();
            _completeAction = null;
        }

        #region Public Members

        /// <summary>
        /// With color edit mode on, Back only leaves that mode. Otherwise it pops the last tool
        /// transaction.
        /// </summary>
        public void StepBack()
        {
            if (!IsColorEditEnabled)
            {
                manager.PopBackStack();
                return;
            }

            ExitColorEditMode();
        }

        #endregion

        #region private Fields

        private ColorFragment colorFrag;

        #endregion

        #region Private Members

        /// <summary>
        /// Replace is recorded on the back stack under the same tag, so PopBackStack restores the
        /// previous tool's fragment.
        /// </summary>
        private void ChangeFrameContent(Android.Support.V4.App.Fragment fragment, string tag)
        {
            manager.BeginTransaction()
                .Replace(Resource.Id.editor_tools_frame, fragment, tag)
                .AddToBackStack(tag)
                .Commit();
        }

        /// <summary>
        /// Added without a back-stack entry, so this base content is what popping returns to and is
        /// never popped itself.
        /// </summary>
        private void ChangeFrameContentFirst(Android.Support.V4.App.Fragment fragment)
        {
            manager.BeginTransaction()
                .Add(Resource.Id.editor_tools_frame, fragment)
                
                .Commit();
        }

        /// <summary>
        /// false shows the refresh icon (color edit mode); true restores the next icon.
        /// </summary>
        private void NextIconToRefresh(bool isReverse)
        {
            if (!isReverse)
            {
                NextButton.SetImageResource(Resource.Drawable.ic_refresh);
            }
            else
            {
                NextButton.SetImageResource(Resource.Drawable.ic_next);
            }
        }

        #endregion

        #region Events

        public EventHandler NavigationCompleted;

        #endregion

        /// <summary>
        /// Static, so one pending action is shared across all instances.
        /// </summary>
        private static Action _completeAction;
        

    }
}
