/*
 * Code-behind for a WPF rules editor panel. Its handlers turn button clicks, combo-box selections,
 * typed text and key presses into changes on the RulesEditorView held in DataContext and on its
 * RulesRows collection. Most edits end in commitRulesChanges, and several handlers call it only
 * when a stored value actually differs. Text boxes write their value back on LostFocus. Return and
 * Escape clear focus to trigger that write-back, and Escape first restores the stored value so
 * nothing changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel.Design;
using System.Windows.Data;
using System.Windows.Input;
using System.Text.RegularExpressions;

using Lorrovan;
using Lorrovan.Data;
using Lorrovan.View;

namespace Lorrovan.Panels;

public partial class RulesEditor : UserControl
{
  public RulesEditor() {
    InitializeComponent();
  }
  private void Close_click(Object sender, RoutedEventArgs e) {
    (DataContext as RulesEditorView)?.requestClose();
  }
  /// <summary>
  /// The three compound handlers pass 0, 1 and 2 to setRulesCompound; what each number means is
  /// decided by RulesEditorView.
  /// </summary>
  private void RulesCompoundAll_Click(object sender, RoutedEventArgs e) {
    (DataContext as RulesEditorView).setRulesCompound(0);
  }

  private void RulesCompoundOne_Click(object sender, RoutedEventArgs e) {
    (DataContext as RulesEditorView).setRulesCompound(1);
  }

  private void RulesCompoundNone_Click(object sender, RoutedEventArgs e) {
    (DataContext as RulesEditorView).setRulesCompound(2);
  }

  private void CriteriaAdd_Click(object sender, RoutedEventArgs e) {
    var newRow = new RulesEditorView.RulesPredicateRow();
    var newRowIndex = (DataContext as RulesEditorView).RulesRows.Count;
    newRow.Index = newRowIndex.ToString(System.Globalization.CultureInfo.CurrentUICulture);
    (DataContext as RulesEditorView).RulesRows.Insert(newRowIndex-1, newRow);
    (DataContext as RulesEditorView).RulesRowKeyChanged(newRow);
  }

  private void CriteriaRemove_Click(object sender, RoutedEventArgs e) {
    var row = (sender as Button).DataContext as RulesEditorView.RulesPredicateRow;
    (DataContext as RulesEditorView).RulesRows.Remove(row);
    // Every row except the last is renumbered from 1, matching the add handler, which treats the
    // final row as a fixed trailer. The change notification is raised explicitly so bound index
    // labels refresh.
    for (int index = 0, countm = (DataContext as RulesEditorView).RulesRows.Count - 1; index < countm; ++index) {
      (DataContext as RulesEditorView).RulesRows[index].Index = (index + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture);
      (DataContext as RulesEditorView).RulesRows[index].NotifyPropertyChanged("Index");
    }
    (DataContext as RulesEditorView).commitRulesChanges();
  }

  private void DataSingleChoice_SelectionChanged(object sender, SelectionChangedEventArgs e) {
    var dataContext = (sender as ComboBox).DataContext as RulesEditorView.RulesPredicateRow;
    if (dataContext == null || dataContext.ConstantType != RulesEditorView.RulesDataType.singleChoice) {
      return;
    }
    // Each choice's Selected flag is compared with whether that choice is the combo box's
    // SelectedItem, by reference. Only flags that differ are flipped, so re-selecting the current
    // item leads to no commit.
    bool indexChanged = false;
    foreach (var choice in dataContext.EnumValues) {
      if (choice.Selected != ((object)choice == (sender as ComboBox).SelectedItem)) {
        indexChanged = true;
        choice.Selected = ((object)choice == (sender as ComboBox).SelectedItem);
      }
    }
    if (indexChanged == true) {
      (DataContext as RulesEditorView).commitRulesChanges();
    }
  }

  private void RulesKey_SourceUpdated(object sender, DataTransferEventArgs e) {
    (DataContext as RulesEditorView).RulesRowKeyChanged((sender as ComboBox).DataContext as RulesEditorView.RulesPredicateRow);
  }

  /// <summary>
  /// SelectedComparison is announced as changed before committing, so bindings on the view update
  /// along with the saved rules.
  /// </summary>
  private void RulesOperator_SourceUpdated(object sender, DataTransferEventArgs e) {
    (DataContext as RulesEditorView).NotifyPropertyChanged("SelectedComparison");
    (DataContext as RulesEditorView).commitRulesChanges();
  }

  private void DataIntBox_PreviewTextInput(object sender, TextCompositionEventArgs e) {
    var textBox = sender as TextBox;
    // Any composed text containing a non-digit is marked handled and never reaches the box. For
    // example, "-" or "5a" is rejected, so negative numbers cannot be typed.
    e.Handled = Regex.IsMatch(e.Text, "[^0-9]+");
  }

  private void Rules_ItemUpdated(object sender, RoutedEventArgs e) {
    (DataContext as RulesEditorView).commitRulesChanges();
  }

  private void RulesIntTextBox_LostFocus(object sender, RoutedEventArgs e) {
    var row = (sender as TextBox).DataContext as RulesEditorView.RulesPredicateRow;
    if (row == null) {
      return;
    }
    // The text is parsed with the current UI culture. If parsing fails, for example on empty text
    // or a number beyond Int64, the exception is swallowed, DataInt keeps its old value and
    // nothing is committed.
    try {
      if (row.DataInt != Convert.ToInt64((sender as TextBox).Text, System.Globalization.CultureInfo.CurrentUICulture)) {
        row.DataInt = Convert.ToInt64((sender as TextBox).Text, System.Globalization.CultureInfo.CurrentUICulture);
        (DataContext as RulesEditorView).commitRulesChanges();
      }
    } catch (Exception) { }
  }

  private void RulesStringTextBox_LostFocus(object sender, RoutedEventArgs e) {
    var row = (sender as TextBox).DataContext as RulesEditorView.RulesPredicateRow;
    if (row == null) {
      return;
    }
    // The row is written and committed only when the text differs from what it already holds.
    if (row.DataString != (sender as TextBox).Text) {
      row.DataString = (sender as TextBox).Text;
      (DataContext as RulesEditorView).commitRulesChanges();
    }
  }

  private void RulesIntTextBox_KeyDown(object sender, KeyEventArgs e) {
    if (e.Key == Key.Return) {
      // Clearing focus raises LostFocus, which runs the matching LostFocus handler and commits the
      // typed value.
      FocusManager.SetFocusedElement(FocusManager.GetFocusScope(topPanel), null);
      Keyboard.ClearFocus();
      e.Handled = true;
    } else if (e.Key == Key.Escape) {
      var row = (sender as TextBox).DataContext as RulesEditorView.RulesPredicateRow;
      if (row == null) {
        return;
      }
      e.Handled = true;
      (sender as TextBox).Text = row.DataInt.ToString(System.Globalization.CultureInfo.CurrentUICulture);
      FocusManager.SetFocusedElement(FocusManager.GetFocusScope(topPanel), null);
      Keyboard.ClearFocus();
      e.Handled = true;
    }
  }

  private void RulesStringTextBox_KeyDown(object sender, KeyEventArgs e) {
    if (e.Key == Key.Return) {
      FocusManager.SetFocusedElement(FocusManager.GetFocusScope(topPanel), null);
      Keyboard.ClearFocus();
      e.Handled = true;
    } else if (e.Key == Key.Escape) {
      var row = (sender as TextBox).DataContext as RulesEditorView.RulesPredicateRow;
      if (row == null) {
        return;
      }
      e.Handled = true;
      (sender as TextBox).Text = row.DataString;
      FocusManager.SetFocusedElement(FocusManager.GetFocusScope(topPanel), null);
      Keyboard.ClearFocus();
      e.Handled = true;
    }
  }
}
