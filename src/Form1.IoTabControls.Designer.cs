using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// The setter moves the tab-change and tab-selecting handlers from the old control to the new
    /// one, so both handlers stay attached to exactly one TabControl at a time. Assigning null
    /// detaches both handlers from the previous control and attaches nothing.
    /// </summary>
    internal virtual TabControl TabControl1
    {
      get
      {
        return this._TabControl1;
      }

      // Synchronized locks on this form instance, so two threads cannot interleave the detach,
      // swap and attach steps and leave a handler attached twice or lost.
      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // The delegates are built once and reused for both the removal and the addition. Removing
        // with -= matches by target and method, so the old control really loses the handler.
        EventHandler eventHandler = this.TabControl1_SelectedIndexChanged;
        TabControlCancelEventHandler cancelEventHandler = this.TabControl1_Selecting;
        TabControl tabControl = this._TabControl1;
        if (tabControl != null)
        {
          // Detaching comes before the field is overwritten. Otherwise the old control, if still
          // alive, would keep raising events into this form after it has been replaced.
          tabControl.SelectedIndexChanged -= eventHandler;
          tabControl.Selecting -= cancelEventHandler;
        }
        // The field is read back after assignment rather than trusting value, so the attach step
        // always works on what the field actually holds.
        this._TabControl1 = value;
        tabControl = this._TabControl1;
        // A null assignment ends here with no handler attached. Later reads of TabControl1 then
        // return null, and callers must allow for that.
        if (tabControl == null)
          return;
        tabControl.SelectedIndexChanged += eventHandler;
        tabControl.Selecting += cancelEventHandler;
      }
    }

    internal virtual TabPage TabPage1
    {
      get
      {
        return this._TabPage1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._TabPage1 = value;
      }
    }

    internal virtual TabPage TabPage2
    {
      get
      {
        return this._TabPage2;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._TabPage2 = value;
      }
    }

    /// <summary>
    /// The Start button carries three handlers: Click, MouseEnter and MouseLeave. All three are
    /// moved together, so the hover handlers never stay on an old button while Click moves to a new
    /// one.
    /// </summary>
    internal virtual Button Button_Start
    {
      get
      {
        return this._Button_Start;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        EventHandler eventHandler1 = this.Button_Start_Click;
        EventHandler eventHandler2 = this.Button_Start_MouseEnter;
        EventHandler eventHandler3 = this.Button_Start_MouseLeave;
        Button buttonStart = this._Button_Start;
        if (buttonStart != null)
        {
          // The three detach lines must match the three attach lines below. If an event is added
          // to one list but not the other, a reassignment either leaks a handler or fires it
          // twice.
          buttonStart.Click -= eventHandler1;
          buttonStart.MouseEnter -= eventHandler2;
          buttonStart.MouseLeave -= eventHandler3;
        }
        this._Button_Start = value;
        buttonStart = this._Button_Start;
        if (buttonStart == null)
          return;
        buttonStart.Click += eventHandler1;
        buttonStart.MouseEnter += eventHandler2;
        buttonStart.MouseLeave += eventHandler3;
      }
    }

    /// <summary>
    /// The setter moves the Click handler to the new button in the same detach, swap and attach
    /// order as the other wired controls. A null assignment leaves no handler attached.
    /// </summary>
    internal virtual Button Button_variset
    {
      get
      {
        return this._Button_variset;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        EventHandler eventHandler = this.Button_variset_Click;
        Button buttonVariset = this._Button_variset;
        if (buttonVariset != null)
          buttonVariset.Click -= eventHandler;
        this._Button_variset = value;
        buttonVariset = this._Button_variset;
        if (buttonVariset == null)
          return;
        buttonVariset.Click += eventHandler;
      }
    }

    internal virtual Label Label_op_status
    {
      get
      {
        return this._Label_op_status;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op_status = value;
      }
    }

    /// <summary>
    /// Only the Scroll event is wired here. Changing Value from code does not raise Scroll in
    /// Windows Forms, so code that sets Value must refresh the output display itself.
    /// </summary>
    internal virtual VScrollBar VScrollBar_op
    {
      get
      {
        return this._VScrollBar_op;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        ScrollEventHandler scrollEventHandler = this.VScrollBar_op_Scroll;
        VScrollBar vscrollBarOp = this._VScrollBar_op;
        if (vscrollBarOp != null)
          vscrollBarOp.Scroll -= scrollEventHandler;
        this._VScrollBar_op = value;
        vscrollBarOp = this._VScrollBar_op;
        if (vscrollBarOp == null)
          return;
        vscrollBarOp.Scroll += scrollEventHandler;
      }
    }

    /// <summary>
    /// The plain setters below only store the reference and attach no events. Replacing one of
    /// these controls cannot leak a handler, and it also cannot gain one without changes here.
    /// </summary>
    internal virtual Button Button_op3
    {
      get
      {
        return this._Button_op3;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_op3 = value;
      }
    }

    internal virtual Button Button_op2
    {
      get
      {
        return this._Button_op2;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_op2 = value;
      }
    }

    internal virtual Button Button_op1
    {
      get
      {
        return this._Button_op1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_op1 = value;
      }
    }

    internal virtual Button Button_op0
    {
      get
      {
        return this._Button_op0;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_op0 = value;
      }
    }

    internal virtual Button Button_op7
    {
      get
      {
        return this._Button_op7;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_op7 = value;
      }
    }

    internal virtual Button Button_op6
    {
      get
      {
        return this._Button_op6;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_op6 = value;
      }
    }

    internal virtual Button Button_op5
    {
      get
      {
        return this._Button_op5;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_op5 = value;
      }
    }

    internal virtual Button Button_op4
    {
      get
      {
        return this._Button_op4;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_op4 = value;
      }
    }

    internal virtual Label Label_op7
    {
      get
      {
        return this._Label_op7;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op7 = value;
      }
    }

    internal virtual Label Label_op6
    {
      get
      {
        return this._Label_op6;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op6 = value;
      }
    }

    internal virtual Label Label_op5
    {
      get
      {
        return this._Label_op5;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op5 = value;
      }
    }

    internal virtual Label Label_op4
    {
      get
      {
        return this._Label_op4;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op4 = value;
      }
    }

    internal virtual Label Label_op3
    {
      get
      {
        return this._Label_op3;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op3 = value;
      }
    }

    internal virtual Label Label_op2
    {
      get
      {
        return this._Label_op2;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op2 = value;
      }
    }

    internal virtual Label Label_op1
    {
      get
      {
        return this._Label_op1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op1 = value;
      }
    }

    internal virtual Label Label_op0
    {
      get
      {
        return this._Label_op0;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op0 = value;
      }
    }

    internal virtual Label Label_ip7
    {
      get
      {
        return this._Label_ip7;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip7 = value;
      }
    }

    internal virtual Label Label_ip6
    {
      get
      {
        return this._Label_ip6;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip6 = value;
      }
    }

    internal virtual Label Label_ip5
    {
      get
      {
        return this._Label_ip5;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip5 = value;
      }
    }

    internal virtual Label Label_ip4
    {
      get
      {
        return this._Label_ip4;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip4 = value;
      }
    }

    internal virtual Label Label_ip3
    {
      get
      {
        return this._Label_ip3;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip3 = value;
      }
    }

    internal virtual Label Label_ip2
    {
      get
      {
        return this._Label_ip2;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip2 = value;
      }
    }

    internal virtual Label Label_ip1
    {
      get
      {
        return this._Label_ip1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip1 = value;
      }
    }

    internal virtual Label Label_ip0
    {
      get
      {
        return this._Label_ip0;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip0 = value;
      }
    }

    /// <summary>
    /// The Tick handler follows the timer instance. Replacing the timer does not stop or dispose
    /// the old one; it only detaches Tick from it, so the old timer may keep running silently.
    /// </summary>
    internal virtual Timer Timer1
    {
      get
      {
        return this._Timer1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // Tick is raised on the UI thread for a Windows Forms Timer, so Timer1_Tick may touch the
        // labels directly. Moving to a different timer type would break that rule.
        EventHandler eventHandler = this.Timer1_Tick;
        Timer timer1 = this._Timer1;
        if (timer1 != null)
          timer1.Tick -= eventHandler;
        this._Timer1 = value;
        timer1 = this._Timer1;
        if (timer1 == null)
          return;
        timer1.Tick += eventHandler;
      }
    }

    internal virtual Label Label_ipn7
    {
      get
      {
        return this._Label_ipn7;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ipn7 = value;
      }
    }

    internal virtual Label Label_ipn6
    {
      get
      {
        return this._Label_ipn6;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ipn6 = value;
      }
    }

    internal virtual Label Label_ipn5
    {
      get
      {
        return this._Label_ipn5;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ipn5 = value;
      }
    }

    internal virtual Label Label_ipn4
    {
      get
      {
        return this._Label_ipn4;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ipn4 = value;
      }
    }

    internal virtual Label Label_ipn3
    {
      get
      {
        return this._Label_ipn3;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ipn3 = value;
      }
    }

    internal virtual Label Label_ipn2
    {
      get
      {
        return this._Label_ipn2;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ipn2 = value;
      }
    }

    internal virtual Label Label_ipn1
    {
      get
      {
        return this._Label_ipn1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ipn1 = value;
      }
    }

    internal virtual Label Label_ipn0
    {
      get
      {
        return this._Label_ipn0;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ipn0 = value;
      }
    }

    internal virtual Label Label_op_bank
    {
      get
      {
        return this._Label_op_bank;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_op_bank = value;
      }
    }

    /// <summary>
    /// The setter wires Scroll for the input-bank scroll bar. Like the output bar, paging by
    /// setting Value from code raises no Scroll event.
    /// </summary>
    internal virtual VScrollBar VScrollBar_ip
    {
      get
      {
        return this._VScrollBar_ip;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        ScrollEventHandler scrollEventHandler = this.VScrollBar_ip_Scroll;
        VScrollBar vscrollBarIp = this._VScrollBar_ip;
        if (vscrollBarIp != null)
          vscrollBarIp.Scroll -= scrollEventHandler;
        this._VScrollBar_ip = value;
        vscrollBarIp = this._VScrollBar_ip;
        if (vscrollBarIp == null)
          return;
        vscrollBarIp.Scroll += scrollEventHandler;
      }
    }

    internal virtual Label Label_ip_status
    {
      get
      {
        return this._Label_ip_status;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_ip_status = value;
      }
    }

    internal virtual Label Label_mio7
    {
      get
      {
        return this._Label_mio7;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio7 = value;
      }
    }

    internal virtual Label Label_mio6
    {
      get
      {
        return this._Label_mio6;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio6 = value;
      }
    }

    internal virtual Label Label_mio5
    {
      get
      {
        return this._Label_mio5;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio5 = value;
      }
    }

    internal virtual Label Label_mio4
    {
      get
      {
        return this._Label_mio4;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio4 = value;
      }
    }

    internal virtual Label Label_mio3
    {
      get
      {
        return this._Label_mio3;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio3 = value;
      }
    }

    internal virtual Label Label_mio2
    {
      get
      {
        return this._Label_mio2;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio2 = value;
      }
    }

    internal virtual Label Label_mio1
    {
      get
      {
        return this._Label_mio1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio1 = value;
      }
    }

    internal virtual Label Label_mio0
    {
      get
      {
        return this._Label_mio0;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio0 = value;
      }
    }

    internal virtual Button Button_mio7
    {
      get
      {
        return this._Button_mio7;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_mio7 = value;
      }
    }

    internal virtual Button Button_mio6
    {
      get
      {
        return this._Button_mio6;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_mio6 = value;
      }
    }

    internal virtual Button Button_mio5
    {
      get
      {
        return this._Button_mio5;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_mio5 = value;
      }
    }

    internal virtual Button Button_mio4
    {
      get
      {
        return this._Button_mio4;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_mio4 = value;
      }
    }

    internal virtual Button Button_mio3
    {
      get
      {
        return this._Button_mio3;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_mio3 = value;
      }
    }

    internal virtual Button Button_mio2
    {
      get
      {
        return this._Button_mio2;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_mio2 = value;
      }
    }

    internal virtual Button Button_mio1
    {
      get
      {
        return this._Button_mio1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_mio1 = value;
      }
    }

    internal virtual Button Button_mio0
    {
      get
      {
        return this._Button_mio0;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Button_mio0 = value;
      }
    }

    internal virtual Label Label_mio_status
    {
      get
      {
        return this._Label_mio_status;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio_status = value;
      }
    }

    internal virtual Label Label_mio_bank
    {
      get
      {
        return this._Label_mio_bank;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._Label_mio_bank = value;
      }
    }

    /// <summary>
    /// The setter wires Scroll for the internal relay bank scroll bar. It uses the same
    /// detach-before-swap order, so a replaced bar stops driving this form.
    /// </summary>
    internal virtual VScrollBar VScrollBar_mio
    {
      get
      {
        return this._VScrollBar_mio;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        ScrollEventHandler scrollEventHandler = this.VScrollBar_mio_Scroll;
        VScrollBar vscrollBarMio = this._VScrollBar_mio;
        if (vscrollBarMio != null)
          vscrollBarMio.Scroll -= scrollEventHandler;
        this._VScrollBar_mio = value;
        vscrollBarMio = this._VScrollBar_mio;
        if (vscrollBarMio == null)
          return;
        vscrollBarMio.Scroll += scrollEventHandler;
      }
    }

    /// <summary>
    /// The setter moves the clear-outputs Click handler to the new button. After a null assignment
    /// no button raises Button_clr_op_Click.
    /// </summary>
    internal virtual Button Button_clr_op
    {
      get
      {
        return this._Button_clr_op;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        EventHandler eventHandler = this.Button_clr_op_Click;
        Button buttonClrOp = this._Button_clr_op;
        if (buttonClrOp != null)
          buttonClrOp.Click -= eventHandler;
        this._Button_clr_op = value;
        buttonClrOp = this._Button_clr_op;
        if (buttonClrOp == null)
          return;
        buttonClrOp.Click += eventHandler;
      }
    }

    /// <summary>
    /// The setter moves the clear-relays Click handler the same way. Each clear button has its own
    /// handler, so rewiring one does not affect the other.
    /// </summary>
    internal virtual Button Button_clr_mio
    {
      get
      {
        return this._Button_clr_mio;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        EventHandler eventHandler = this.Button_clr_mio_Click;
        Button buttonClrMio = this._Button_clr_mio;
        if (buttonClrMio != null)
          buttonClrMio.Click -= eventHandler;
        this._Button_clr_mio = value;
        buttonClrMio = this._Button_clr_mio;
        if (buttonClrMio == null)
          return;
        buttonClrMio.Click += eventHandler;
      }
    }

    internal virtual GroupBox GroupBox_mio
    {
      get
      {
        return this._GroupBox_mio;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._GroupBox_mio = value;
      }
    }

    internal virtual GroupBox GroupBox_ip
    {
      get
      {
        return this._GroupBox_ip;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._GroupBox_ip = value;
      }
    }

    internal virtual GroupBox GroupBox_op
    {
      get
      {
        return this._GroupBox_op;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._GroupBox_op = value;
      }
    }

    /// <summary>
    /// The set-point text boxes hold no handlers. Their text is read only when Button_setp_Click
    /// runs, so editing them sends nothing on its own.
    /// </summary>
    internal virtual TextBox TextBox_setp_z
    {
      get
      {
        return this._TextBox_setp_z;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._TextBox_setp_z = value;
      }
    }

    internal virtual TextBox TextBox_setp_u
    {
      get
      {
        return this._TextBox_setp_u;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._TextBox_setp_u = value;
      }
    }

    internal virtual TextBox TextBox_setp_y
    {
      get
      {
        return this._TextBox_setp_y;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._TextBox_setp_y = value;
      }
    }

    internal virtual TextBox TextBox_setp_x
    {
      get
      {
        return this._TextBox_setp_x;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        this._TextBox_setp_x = value;
      }
    }

    /// <summary>
    /// The single set-point button carries the Click handler that sends the X, Y, Z and U values.
    /// The four text boxes have no events of their own, so this button is the only trigger for
    /// sending set-points.
    /// </summary>
    internal virtual Button Button_setp
    {
      get
      {
        return this._Button_setp;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // The detach, swap and attach order matches the other wired controls, so assigning the
        // same button twice still leaves exactly one Click handler.
        EventHandler eventHandler = this.Button_setp_Click;
        Button buttonSetp = this._Button_setp;
        if (buttonSetp != null)
          buttonSetp.Click -= eventHandler;
        this._Button_setp = value;
        buttonSetp = this._Button_setp;
        if (buttonSetp == null)
          return;
        buttonSetp.Click += eventHandler;
      }
    }
  }
}
