// The category trees of ObraLio.Common's TreeCatalog: col.gif calls showchild(id), which hides or shows the
// rows beneath category id (each row is named after its parent) and swaps col.gif and exp.gif.
function showchild(id){var img=window.event.target,hide=img.src.indexOf('col.gif')>=0;img.src='../images/'+(hide?'exp':'col')+'.gif';setchild(id,hide);}
function setchild(id,hide){var r=document.getElementsByName(id);for(var i=0;i<r.length;i++){r[i].style.display=hide?'none':'';
var open=r[i].querySelector("img[src$='col.gif']");if(open)setchild(open.getAttribute('onclick').replace(/\D/g,''),hide);}}
