<!DOCTYPE html>
<html>
<head><title>Training</title></head>
<body>
<p><a href="/">Home</a> | <a href="/training.html">Training</a> | <a href="/prices.html">Prices</a> | <a href="/about.html">About</a> | <a href="/contactus.html">Contact us</a></p>
<h1>Training</h1>
<p>The courses that we run.</p>
</body>
</html>
