// The calendar that FireControl's DateTimePicker opens from its link: calendar(input) shows
// the month of the input's date below it; a click on a day writes yyyy-MM-dd into the input.
function calendar(input) {
  var d = new Date((input.value || '').replace(/-/g, '/'));
  if (isNaN(d)) d = new Date();
  var box = document.getElementById('calendarBox');
  if (!box) {
    box = document.createElement('div');
    box.id = 'calendarBox';
    box.style.position = 'absolute';
    box.style.background = '#fff';
    box.style.border = '1px solid #999';
    document.body.appendChild(box);
  }
  var r = input.getBoundingClientRect();
  box.style.left = (r.left + window.pageXOffset) + 'px';
  box.style.top = (r.bottom + window.pageYOffset) + 'px';
  box.style.display = '';
  function two(n) { return (n < 10 ? '0' : '') + n; }
  function show(y, m) {
    var first = new Date(y, m, 1).getDay(), days = new Date(y, m + 1, 0).getDate();
    var h = '<table><tr><td><a href="#" data-m="-1">&lt;</a></td><td colspan="5">' + y + '-' + two(m + 1) +
      '</td><td><a href="#" data-m="1">&gt;</a></td></tr><tr><td>日</td><td>一</td><td>二</td><td>三</td><td>四</td><td>五</td><td>六</td></tr><tr>';
    for (var i = 0; i < first; i++) h += '<td></td>';
    for (var day = 1; day <= days; day++) {
      h += '<td><a href="#" data-d="' + day + '">' + day + '</a></td>';
      if ((first + day) % 7 == 0) h += '</tr><tr>';
    }
    box.innerHTML = h + '</tr></table>';
    box.onclick = function (e) {
      var a = e.target;
      if (a.getAttribute('data-m')) show(y, m + parseInt(a.getAttribute('data-m'), 10));
      else if (a.getAttribute('data-d')) {
        var n = new Date(y, m, parseInt(a.getAttribute('data-d'), 10));
        input.value = n.getFullYear() + '-' + two(n.getMonth() + 1) + '-' + two(n.getDate());
        box.style.display = 'none';
        if (input.onchange) input.onchange();
      }
      return false;
    };
  }
  show(d.getFullYear(), d.getMonth());
}
