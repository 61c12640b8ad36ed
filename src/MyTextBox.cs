/*
 * Draws a one-pixel border over a standard text box's whole window after the base class has
 * painted it, so the border color can be set in code. The color properties and the mouse and focus
 * overrides only store state and call Invalidate to queue a repaint. WndProc then reads that state
 * and picks HotColor when hot tracking is on and the box is focused or under the mouse, and
 * BorderColor otherwise. Custom drawing happens only when BorderStyle is FixedSingle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Resources;

namespace PDF.MForm
{
    public class MyTextBox : TextBox
    {
        private bool _HotTrack = true;
        private Color _BorderColor = Color.FromArgb(167, 166, 170);
        private Color _HotColor = Color.FromArgb(51, 94, 168);
        /// <summary>
        /// Set by OnMouseMove and cleared by OnMouseLeave; WndProc reads it to choose the hot
        /// color.
        /// </summary>
        private bool _IsMouseOver;
        private System.ComponentModel.IContainer components;

        [Category("行为"), DefaultValue(true), Description("获得或设置一个值，指示当鼠标经过控件时控件边框是否发生变化。只在控件的BorderStyle为FixedSingle时有效")]
        public bool HotTrack
        {
            set
            {
                _HotTrack = value;
                this.Invalidate();
            }
            get
            {
                return _HotTrack;
            }

        }

        [Category("外观"), DefaultValue(typeof(Color), "#A7A6AA"), Description("获得或设置控件的边框颜色")]
        public Color BorderColor
        {
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
            get
            {
                return _BorderColor;
            }
        }

        [Category("外观"), DefaultValue(typeof(Color), "#335EA8"), Description("获得或设置当鼠标经过控件时控件的边框颜色。只在控件的BorderStyle为FixedSingle时有效")]
        public Color HotColor
        {
            set
            {
                _HotColor = value;
                this.Invalidate();
            }
            get
            {
                return _HotColor;
            }
        }
        public MyTextBox()
            : base()
        {

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The flag is updated on every move even with HotTrack off, so the border is correct
            // as soon as HotTrack is turned on.
            _IsMouseOver = true;
            if (_HotTrack)
            {
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _IsMouseOver = false;
            if (_HotTrack)
            {
                this.Invalidate();
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Focus changes only trigger a repaint; WndProc reads Focused itself when drawing.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (_HotTrack)
            {
                this.Invalidate();
            }
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (_HotTrack)
            {
                this.Invalidate();
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// GetWindowDC gives a device context for the whole window, including the non-client border
        /// that a client-area Graphics cannot reach.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so the native control finishes its own drawing and the
            // border lands on top.
            base.WndProc(ref m);

            if (m.Msg == 0x000F || m.Msg == 0x0133)
            {
                // A zero handle means no context was obtained, so the method returns without
                // drawing or releasing anything.
                IntPtr hDC = GetWindowDC(m.HWnd);
                if (hDC.ToInt32() == 0)
                    return;
                // For other border styles the context is still fetched and released, but nothing
                // is drawn.
                if (this.BorderStyle == BorderStyle.FixedSingle)
                {
                    Pen p = new Pen(_BorderColor, 1.0F);

                    // With HotTrack off the pen keeps the BorderColor it was created with; focus
                    // and mouse-over both give HotColor.
                    if (_HotTrack)
                    {
                        if (this.Focused)
                        {
                            p.Color = _HotColor;
                        }
                        else if (_IsMouseOver)
                        {
                            p.Color = _HotColor;
                        }
                        else
                        {
                            p.Color = _BorderColor;
                        }
                    }
                    Graphics g = Graphics.FromHdc(hDC);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // Width - 1 and Height - 1 keep the right and bottom edges inside the window:
                    // for a 100 by 20 box, x runs from 0 to 99 and y from 0 to 19.
                    g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                    g.Dispose();
                    p.Dispose();
                }
                m.Result = IntPtr.Zero;
                ReleaseDC(m.HWnd, hDC);
            }
        }
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
