/*
 * Wraps a ChessPiece model in a view whose body is an Ellipse filled with a themed piece image and
 * placed on a BoardControl canvas. The image path comes from the theme base path plus a lowercased
 * key built from the piece's side and notation, and it is reloaded when the rounded height
 * changes. Selection and marking share one lazily created Rectangle ring, which is added to or
 * removed from the same board. Context menu items carry piece codes; choosing one swaps the model,
 * refreshes the visual and notifies registered handlers with the old and new pieces.
 */
using IxreVik.Common;
using IxreVik.Game.Chess;
using App.BoardThemes;
using App.Controls;
using App.Flyouts;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;

namespace Chess.PieceViews
{
    internal partial class ChessPieceView : BoardPiece
    {
        /// <summary>
        /// The current model; ChangeModel replaces it with a freshly parsed piece rather than
        /// mutating it.
        /// </summary>
        private ChessPiece piece;
        private static ILog log;
        /// <summary>
        /// Multicast handler list; arguments are this view, the previous piece and the new piece.
        /// </summary>
        private Action<ChessPieceView, ChessPiece, ChessPiece> changed;
        private bool isSelected;
        private Ellipse body;
        private static SolidColorBrush defaultBrush;
        /// <summary>
        /// Stays null until the first time the piece is selected or marked on a board, so the size
        /// setters must check for null before resizing it.
        /// </summary>
        internal Rectangle highlightRing;
        private bool isMarked;

        protected override ChessPiece Model
        {
            get { return piece; }
        }

        public ChessManSideType Side()
        {
            return piece.Side;
        }

        public ChessManType PieceType()
        {
            return piece.Piece;
        }

        public bool IsRearPiece()
        {
            return piece.IsRear;
        }

        internal void AddChangeHandler(Action<ChessPieceView, ChessPiece, ChessPiece> handler)
        {
            changed += handler;
        }

        internal void RemoveChangeHandler(Action<ChessPieceView, ChessPiece, ChessPiece> handler)
        {
            changed -= handler;
        }

        /// <summary>
        /// Runs once before the first use of the type, so every instance shares the same logger and
        /// default brush.
        /// </summary>
        static ChessPieceView()
        {
            log = MyLogManager.GetLogger(BindingNames.ResourceKeys.Db());
            defaultBrush = AppPaths.DefaultPieceBrush();
        }

        private void CreateBody()
        {
            SetBody(new Ellipse());
        }

        protected virtual void RefreshVisual()
        {
            this.PieceType();
        }

        /// <summary>
        /// The Tag holds the piece code string that OnMenuItemClick hands to ChangeModel.
        /// </summary>
        private void AddMenuItem(MenuFlyout menu, string text, string code)
        {
            MenuFlyoutItem item = new MenuFlyoutItem();
            item.Text = text;
            item.Tag = code;
            item.Click += OnMenuItemClick;
            menu.Items.Add(item);
        }

        private void OnMenuItemClick(object sender, RoutedEventArgs e)
        {
            string code = (string)((MenuFlyoutItem)sender).Tag;
            this.ChangeModel(code);
        }

        /// <summary>
        /// The old piece is captured before parsing so handlers get both values. If Parse throws,
        /// the assignment never happens, so the model stays unchanged and no handler runs. Handlers
        /// are invoked after UpdateVisual, so they see the refreshed view.
        /// </summary>
        public void ChangeModel(string code)
        {
            ChessPiece oldPiece = piece;
            piece = ChessPiece.Parse(code);
            this.UpdateVisual();
            changed?.Invoke(this, oldPiece, piece);
        }

        public bool IsSelected()
        {
            return isSelected;
        }

        /// <summary>
        /// Acts only on an actual change, which keeps repeated calls from re-adding or
        /// re-positioning the ring.
        /// </summary>
        public void SetSelected(bool value)
        {
            if (isSelected != value)
            {
                isSelected = value;
                UpdateHighlight();
            }
        }

        internal Ellipse Body()
        {
            return body;
        }

        private void SetBody(Ellipse value)
        {
            body = value;
        }

        /// <summary>
        /// Size is read from the body ellipse, which the constructors create before anything else
        /// can call this.
        /// </summary>
        public double Width()
        {
            return Body().Width;
        }

        public void SetWidth(double value)
        {
            Body().Width = value;
            if (highlightRing != null)
            {
                highlightRing.Width = value;
            }
        }

        public double Height()
        {
            return Body().Height;
        }

        /// <summary>
        /// Unlike SetWidth, this also calls LoadImage, because the bitmap is decoded at a pixel
        /// height and LoadImage reloads only when that height no longer matches.
        /// </summary>
        public void SetHeight(double value)
        {
            Body().Height = value;
            if (highlightRing != null)
            {
                highlightRing.Height = value;
            }
            LoadImage(false);
        }

        /// <summary>
        /// Does nothing until the body's parent is a BoardControl. While either flag is set, the
        /// ring is created with the current size, moved to the body's canvas position and added
        /// once, guarded by Contains. When both flags are clear, the ring is removed only if this
        /// board holds it.
        /// </summary>
        internal void UpdateHighlight()
        {
            BoardControl board = Body().Parent as BoardControl;
            if (board == null)
            {
                return;
            }
            if (isSelected || isMarked)
            {
                if (highlightRing == null)
                {
                    highlightRing = new Rectangle();
                    highlightRing.StrokeThickness = 2d;
                    highlightRing.Width = this.Width();
                    highlightRing.Height = this.Height();
                    highlightRing.Stroke = ThemedBoardConfig.Instance.ChessmanTagBrush;
                }
                Canvas.SetLeft(highlightRing, Canvas.GetLeft(Body()));
                Canvas.SetTop(highlightRing, Canvas.GetTop(Body()));
                if (!board.Children.Contains(highlightRing))
                {
                    board.Children.Add(highlightRing);
                }
            }
            else if (highlightRing?.Parent == board)
            {
                board.Children.Remove(highlightRing);
            }
        }

        public bool IsMarked()
        {
            return isMarked;
        }

        public void SetMarked(bool value)
        {
            if (isMarked != value)
            {
                isMarked = value;
                UpdateHighlight();
            }
        }

        /// <summary>
        /// Joins the side name, a resource separator string and the model's suffix.
        /// </summary>
        public string GetKey()
        {
            return Side().ToString() + BindingNames.ResourceKeys.cF() + GetSuffix();
        }

        /// <summary>
        /// Only the first character is used; an empty string throws IndexOutOfRangeException.
        /// </summary>
        public static ChessPieceView FromString(string text)
        {
            return FromChar(text[0]);
        }

        public static ChessPieceView FromChar(char code)
        {
            ChessPiece model = ChessPiece.FromChar(code);
            return new ChessPieceView(model);
        }

        /// <summary>
        /// Red pieces get one resource prefix and every other side gets the other, followed by the
        /// notation code.
        /// </summary>
        public string GetDisplayName()
        {
            if (Side() != ChessManSideType.Red)
            {
                return BindingNames.ResourceKeys.cs() + GetCode();
            }
            return BindingNames.ResourceKeys.aiJ() + GetCode();
        }

        /// <summary>
        /// The lowercased display name becomes the image file name that LoadImage looks up under
        /// the theme base path.
        /// </summary>
        public string GetFileKey()
        {
            return GetDisplayName().ToLower();
        }

        /// <summary>
        /// This and the next three getters each build a new model through ToModel rather than
        /// reading the stored piece directly.
        /// </summary>
        public string GetPositionText()
        {
            return ToModel().GetDisplayName();
        }

        public string GetCode()
        {
            return ToModel().GetNotationName();
        }

        public string GetSuffix()
        {
            return ToModel().GetSuffix();
        }

        public string GetLabel()
        {
            return ToModel().GetShortName();
        }


        /// <summary>
        /// The model is set before CreateBody and UpdateVisual, because building the visual reads
        /// the piece.
        /// </summary>
        internal ChessPieceView(ChessPiece model)
        {
            piece = model;
            CreateBody();
            UpdateVisual();
        }

        public ChessPieceView(ChessManSideType side, ChessManType type)
        {
            piece = new ChessPiece(side, type);
            CreateBody();
            UpdateVisual();
        }

        /// <summary>
        /// This returns a new ChessPiece built from the side, type and rear flag.
        /// </summary>
        internal ChessPiece ToModel()
        {
            return new ChessPiece(Side(), PieceType(), IsRearPiece());
        }

        /// <summary>
        /// Sizes are rounded, so 47.6 wide becomes 48. The image is reloaded when forced, when the
        /// fill is not an ImageBrush holding a BitmapImage, or when its decode height differs from
        /// the rounded height.
        /// </summary>
        public void LoadImage(bool forceReload)
        {
            int width = (int)Math.Round(Width());
            int height = (int)Math.Round(Height());
            if (forceReload || !(Body().Fill is ImageBrush imageBrush && imageBrush.ImageSource is BitmapImage bitmapImage) || bitmapImage.DecodePixelHeight != height)
            {
                string text = Path.Combine(ThemedBoardConfig.Instance.BasePath, GetFileKey() + BindingNames.ResourceKeys.ajp());
                byte[] array = ThemedBoardConfig.LoadBytes(text);
                // The bytes are wrapped in a stream so CreateBitmap can decode them at the
                // requested width and height.
                MemoryStream stream = new MemoryStream(array);
                BitmapImage imageSource = ThemedBoardConfig.CreateBitmap(stream, width, height);
                Body().Fill = new ImageBrush
                {
                    ImageSource = imageSource
                };
            }
        }

        /// <summary>
        /// Forwards the new size to Resize, which sets only the body. The ring size and the image
        /// are not updated on this path.
        /// </summary>
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double width = e.NewSize.Width;
            double height = e.NewSize.Height;
            Resize(width, height);
        }

        /// <summary>
        /// Assigns the body dimensions directly, bypassing SetWidth and SetHeight, so no ring
        /// resize and no image reload happen here.
        /// </summary>
        private void Resize(double width, double height)
        {
            Body().Width = width;
            Body().Height = height;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
